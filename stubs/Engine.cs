// The engine's part, in place of Unity's player loop and editor: registers scenes, sets serialized
// fields as the scene loader does, runs frames with keys held, clicks UI elements and prints the screen.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using DG.Tweening;
using TMPro;
using UnityEngine.SceneManagement;
using UnityEngine.UIElements;

namespace UnityEngine
{
    public static class Engine
    {
        private const BindingFlags k_members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        private static readonly List<Timer> s_timers = new List<Timer>();
        private static int s_frame;

        private static float Now => s_frame * Time.deltaTime;

        public static void Reset()
        {
            GameObject.s_all.Clear();
            SceneManager.s_builders.Clear();
            SceneManager.s_loaded.Clear();
            SceneManager.s_active = null;
            s_timers.Clear();
            s_frame = 0;
            DOTween.s_running.Clear();
        }

        public static void AddScene(string name, Action build)
        {
            SceneManager.s_builders[name] = build;
        }

        public static void Set(object target, string field, object value)
        {
            Fields(target.GetType()).First(info => info.Name == field).SetValue(target, value);
        }

        /// <summary>
        /// Runs frames of Time.deltaTime with the keys held, each going down on the first frame:
        /// Start, FixedUpdate, Update, the due coroutines, Invoke calls and UI items, the tweens, LateUpdate.
        /// </summary>
        public static void Run(int frames, params KeyCode[] keys)
        {
            for (int i = 0; i < frames; i++)
            {
                Input.s_held = new HashSet<KeyCode>(keys);
                // Every held key goes down together on the first frame of a call, and later frames
                // report no new presses.
                Input.s_down = i == 0 ? Input.s_held : new HashSet<KeyCode>();
                s_frame++;
                foreach (MonoBehaviour behaviour in Loaded<MonoBehaviour>().Where(behaviour => !behaviour._started))
                {
                    behaviour._started = true;
                    Send(behaviour, "Start");
                }

                // FixedUpdate runs exactly once per frame, just before Update, whereas Unity runs
                // it on its own fixed step, zero or more times per frame.
                SendAll("FixedUpdate");
                SendAll("Update");
                foreach (Timer timer in s_timers.Where(timer => timer.frame <= s_frame && timer.due <= Now + 0.0001f).ToList())
                {
                    s_timers.Remove(timer);
                    if (timer.owner == null || timer.owner)
                    {
                        timer.action();
                    }
                }

                DOTween.Update(Time.deltaTime);
                SendAll("LateUpdate");
            }

            Input.s_held.Clear();
        }

        public static void Click(string elementName)
        {
            foreach (UIDocument document in Loaded<UIDocument>())
            {
                document.rootVisualElement.Q(elementName)?.Click();
            }
        }

        /// <summary>
        /// The UI elements shown (with their opacity where it is below 1), then each object with a
        /// text, an animator or a collider: its position, text, facing and animator "state".
        /// </summary>
        public static string Screen()
        {
            var screen = new StringBuilder("[ui]");
            foreach (UIDocument document in Loaded<UIDocument>())
            {
                Shown(document.rootVisualElement, screen);
            }

            foreach (GameObject gameObject in GameObject.s_all.Where(IsLoaded))
            {
                var label = gameObject.GetComponent<TMP_Text>();
                var animator = gameObject.GetComponent<Animator>();
                if (label != null)
                {
                    screen.Append($"\n{gameObject.name} {gameObject.transform.position} \"{label.text}\"");
                }
                else if (animator != null || gameObject.GetComponent<Collider>() != null)
                {
                    Vector3 forward = gameObject.transform.forward;
                    float facing = MathF.Round(MathF.Atan2(forward.x, forward.z) * Mathf.Rad2Deg + 360) % 360;
                    screen.Append($"\n{gameObject.name} {gameObject.transform.position} facing {facing}");
                    screen.Append(animator != null ? $" state {animator.GetInteger("state")}" : "");
                }
            }

            return screen.ToString();
        }

        private static void Shown(VisualElement element, StringBuilder screen)
        {
            if (element.style.display == DisplayStyle.None)
            {
                return;
            }

            screen.Append(element.name == "" ? "" : " " + element.name);
            screen.Append(element.style.opacity < 1 ? $"@{element.style.opacity:F2}" : "");
            element._children.ForEach(child => Shown(child, screen));
        }

        internal static List<T> Loaded<T>()
        {
            return GameObject.s_all.Where(IsLoaded).SelectMany(gameObject => gameObject._components.OfType<T>()).ToList();
        }

        private static bool IsLoaded(GameObject gameObject)
        {
            return gameObject.scene != null;
        }

        private static void SendAll(string message)
        {
            foreach (MonoBehaviour behaviour in Loaded<MonoBehaviour>().Where(behaviour => behaviour._started))
            {
                if (behaviour)
                {
                    Send(behaviour, message);
                }
            }
        }

        internal static object Send(object target, string message)
        {
            return target.GetType().GetMethod(message, k_members & ~BindingFlags.DeclaredOnly)?.Invoke(target, null);
        }

        internal static void Wake(Object component)
        {
            if (component is MonoBehaviour behaviour && !behaviour._awake)
            {
                behaviour._awake = true;
                Send(behaviour, "Awake");
                Send(behaviour, "OnEnable");
            }
        }

        internal static void Destroy(GameObject gameObject)
        {
            if (gameObject._destroyed)
            {
                return;
            }

            gameObject.transform._children.ToList().ForEach(child => Destroy(child.gameObject));
            gameObject.transform.SetParent(null);
            GameObject.s_all.Remove(gameObject);
            gameObject._destroyed = true;
            foreach (Component component in gameObject._components)
            {
                component._destroyed = true;
                if (component is MonoBehaviour { _awake: true })
                {
                    Send(component, "OnDestroy");
                }
            }
        }

        internal static Timer Later(MonoBehaviour owner, float delay, Action action)
        {
            var timer = new Timer { owner = owner, frame = s_frame + 1, due = Now + delay, action = action };
            s_timers.Add(timer);
            return timer;
        }

        internal static void StartingIn(Timer timer, long delayMs)
        {
            timer.due = Now + delayMs / 1000f;
        }

        /// <summary>
        /// Runs a coroutine to its next yield, then waits a frame, or the seconds of a WaitForSeconds.
        /// </summary>
        internal static void Step(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                // Any yielded value other than WaitForSeconds only waits a frame, so a yielded
                // IEnumerator is not run as a nested coroutine, as Unity would run it.
                Later(owner, (routine.Current as WaitForSeconds)?._seconds ?? 0, () => Step(owner, routine));
            }
        }

        internal static IEnumerable<FieldInfo> Fields(Type type)
        {
            return type == null || type == typeof(Object) ? Enumerable.Empty<FieldInfo>() : type.GetFields(k_members).Concat(Fields(type.BaseType));
        }

        internal static bool IsSerialized(FieldInfo field)
        {
            return field.IsPublic || field.IsDefined(typeof(SerializeField));
        }
    }
}
