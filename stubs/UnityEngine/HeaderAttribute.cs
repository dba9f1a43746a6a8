// Stand-in for UnityEngine.HeaderAttribute: a heading in the inspector.
namespace UnityEngine
{
    public class HeaderAttribute : System.Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }
}
