// Stand-in for UnityEngine.UIElements.ClickEvent: a click on an element.
namespace UnityEngine.UIElements
{
    public class ClickEvent
    {
    }
}
