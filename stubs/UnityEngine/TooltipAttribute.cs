// Stand-in for UnityEngine.TooltipAttribute: a hint in the inspector.
namespace UnityEngine
{
    public class TooltipAttribute : System.Attribute
    {
        public TooltipAttribute(string tooltip)
        {
        }
    }
}
