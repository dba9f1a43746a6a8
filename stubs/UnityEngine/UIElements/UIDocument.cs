// Stand-in for UnityEngine.UIElements.UIDocument: shows a copy of its view.
namespace UnityEngine.UIElements
{
    public class UIDocument : MonoBehaviour
    {
        public VisualTreeAsset visualTreeAsset;
        private VisualElement _root;

        public VisualElement rootVisualElement => _root ??= visualTreeAsset.CloneTree();
    }
}
