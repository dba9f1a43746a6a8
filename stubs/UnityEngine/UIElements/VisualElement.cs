// Stand-in for UnityEngine.UIElements.VisualElement: a named element with children, an inline style,
// click callbacks, scheduled items and a class list.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.UIElements
{
    public class VisualElement
    {
        internal readonly List<VisualElement> _children = new List<VisualElement>();
        private readonly List<Action<ClickEvent>> _clicks = new List<Action<ClickEvent>>();
        private readonly HashSet<string> _classes = new HashSet<string>();

        public string name { get; set; } = "";

        public InlineStyle style { get; } = new InlineStyle();

        public VisualElementScheduler schedule { get; } = new VisualElementScheduler();

        public VisualElement Q(string name)
        {
            return this.name == name ? this : _children.Select(child => child.Q(name)).FirstOrDefault(found => found != null);
        }

        public void RegisterCallback<T>(Action<T> callback) where T : ClickEvent
        {
            // Unity ignores a second registration of the same callback for a phase; here each call
            // adds another wrapper, so that callback runs twice.
            _clicks.Add(click => callback((T)click));
        }

        internal void Click()
        {
            _clicks.ForEach(callback => callback(new ClickEvent()));
        }

        public void ToggleInClassList(string className)
        {
            if (!_classes.Remove(className))
            {
                _classes.Add(className);
            }
        }

        public bool ClassListContains(string cls)
        {
            return _classes.Contains(cls);
        }
    }
}
