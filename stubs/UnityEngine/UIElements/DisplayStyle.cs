// Stand-in for UnityEngine.UIElements.DisplayStyle: shown or not.
namespace UnityEngine.UIElements
{
    public enum DisplayStyle
    {
        Flex,
        None
    }
}
