// Stand-in for UnityEngine.ContextMenu: names a method that the inspector's menu runs.
namespace UnityEngine
{
    public class ContextMenu : System.Attribute
    {
        public ContextMenu(string itemName)
        {
            menuItem = itemName;
        }

        public string menuItem { get; }
    }
}
