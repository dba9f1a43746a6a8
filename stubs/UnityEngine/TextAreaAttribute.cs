// Stand-in for UnityEngine.TextAreaAttribute: a text box in the inspector.
namespace UnityEngine
{
    public class TextAreaAttribute : System.Attribute
    {
        public TextAreaAttribute(int minLines, int maxLines)
        {
        }
    }
}
