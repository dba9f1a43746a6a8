// Stand-in for UnityEngine.Object: a name, Instantiate, Destroy, DontDestroyOnLoad, the search of the
// loaded scenes and the "still alive" test.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        internal bool _destroyed;

        public virtual string name { get; set; } = "";

        public static implicit operator bool(Object obj)
        {
            return obj is not null && !obj._destroyed;
        }

        public override string ToString()
        {
            return name;
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
        {
            return Clone(original, parent, transform =>
            {
                transform.position = position;
                transform.rotation = rotation;
            });
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            return Clone(original, parent, transform => { });
        }

        /// <summary>
        /// Copies the hierarchy and the serialized fields of its components; a reference into the
        /// copied hierarchy is pointed at its copy. The copies wake once they are placed.
        /// </summary>
        private static T Clone<T>(T original, Transform parent, Action<Transform> place) where T : Object
        {
            GameObject source = original as GameObject ?? (original as Component).gameObject;
            var map = new Dictionary<Object, Object>();
            GameObject copy = source.Copy(map);
            copy.name = source.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> pair in map.Where(pair => pair.Key is Component))
            {
                foreach (var field in Engine.Fields(pair.Key.GetType()).Where(Engine.IsSerialized))
                {
                    object value = field.GetValue(pair.Key);
                    field.SetValue(pair.Value, value is Object reference && map.TryGetValue(reference, out Object mapped) ? mapped : value);
                }
            }

            copy.transform.SetParent(parent, false);
            place(copy.transform);
            if (copy.scene != null)
            {
                foreach (Object component in map.Values)
                {
                    Engine.Wake(component);
                }
            }

            return (T)map[original];
        }

        public static void Destroy(Object obj)
        {
            // Unity's Destroy also takes a component and removes only that component; here
            // anything but a GameObject fails this cast.
            Engine.Destroy((GameObject)obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject gameObject = target as GameObject ?? (target as Component).gameObject;
            gameObject.transform.root.gameObject._scene = SceneManager.s_persistent;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return Engine.Loaded<T>().ToArray();
        }
    }
}
