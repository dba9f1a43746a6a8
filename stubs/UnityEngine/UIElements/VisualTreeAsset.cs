// Stand-in for UnityEngine.UIElements.VisualTreeAsset: a view read from a UXML file, of which only the
// elements and their names are used.
using System.Xml.Linq;

namespace UnityEngine.UIElements
{
    public class VisualTreeAsset : Object
    {
        private readonly string _path;

        public VisualTreeAsset(string path)
        {
            _path = path;
        }

        public VisualElement CloneTree()
        {
            return Build(XElement.Load(_path));
        }

        private static VisualElement Build(XElement xml)
        {
            var element = new VisualElement { name = (string)xml.Attribute("name") ?? "" };
            foreach (XElement child in xml.Elements())
            {
                element._children.Add(Build(child));
            }

            return element;
        }
    }
}
