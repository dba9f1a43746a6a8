// Stand-in for UnityEngine.Camera: main is the first camera in the loaded scenes.
using System.Linq;

namespace UnityEngine
{
    public class Camera : Component
    {
        public static Camera main => Engine.Loaded<Camera>().FirstOrDefault();
    }
}
