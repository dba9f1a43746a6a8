// Stand-in for UnityEngine.SceneManagement.LoadSceneMode: the mode the scripts load with.
namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Additive
    }
}
