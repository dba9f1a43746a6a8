// Stand-in for UnityEngine.ScriptableObject: a data asset; CreateInstance runs its OnEnable.
namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject, new()
        {
            var instance = new T();
            Engine.Send(instance, "OnEnable");
            return instance;
        }
    }
}
