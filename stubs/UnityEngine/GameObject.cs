// Stand-in for UnityEngine.GameObject: a named holder of components in a scene; one made while no
// scene is loaded is an asset (a prefab) and gets no messages.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal static readonly List<GameObject> s_all = new List<GameObject>();
        internal readonly List<Component> _components = new List<Component>();
        internal Scene _scene;

        public int layer;

        public GameObject(string name = "")
        {
            this.name = name;
            _scene = SceneManager.s_building ?? SceneManager.s_active;
            transform = (Transform)AddComponent(typeof(Transform), false);
            s_all.Add(this);
        }

        public Transform transform { get; }

        public Scene scene => transform.root.gameObject._scene;

        public T AddComponent<T>() where T : Component
        {
            // Unity runs Awake inside AddComponent on an active object; here a component added
            // while a scene is being built wakes only after that scene's builder returns.
            return (T)AddComponent(typeof(T), SceneManager.s_building == null);
        }

        internal Component AddComponent(Type type, bool wake)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            _components.Add(component);
            if (wake && scene != null)
            {
                Engine.Wake(component);
            }

            return component;
        }

        public T GetComponent<T>()
        {
            return _components.OfType<T>().FirstOrDefault();
        }

        public bool TryGetComponent<T>(out T component)
        {
            component = GetComponent<T>();
            return component != null;
        }

        internal GameObject Copy(Dictionary<Object, Object> map)
        {
            var copy = new GameObject(name) { layer = layer };
            map[this] = copy;
            map[transform] = copy.transform;
            foreach (Component component in _components.Skip(1))
            {
                map[component] = copy.AddComponent(component.GetType(), false);
            }

            foreach (Transform child in transform._children)
            {
                child.gameObject.Copy(map).transform.SetParent(copy.transform, false);
            }

            return copy;
        }
    }
}
