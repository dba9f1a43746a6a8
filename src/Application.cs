/*
 * Loads and unloads the "Main" scene additively through coroutines. Each coroutine polls the async
 * operation every frame and then runs an optional callback. Loading can also make that scene the
 * active one. Start prepares the sound system with the serialized settings and starts the ambient
 * track.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using JalveNix.Extension.AudioManager;

public class Application : MonoBehaviour
{
    [SerializeField] private SoundManagerToolSettings _soundSettings;

    private const string NAME_GAME_SCENE = "Main";

    public void LoadGameScene(bool isActiveScene, System.Action onComplete = null)
    {
        StartCoroutine(LoadScene(NAME_GAME_SCENE, isActiveScene, onComplete));
    }

    public void UnloadGameScene(System.Action onComplete = null)
    {
        StartCoroutine(UnloadScene(NAME_GAME_SCENE, onComplete));
    }

    private IEnumerator LoadScene(string sceneName, bool isActiveScene, System.Action onComplete = null)
    {
        // Additive mode keeps the scene that holds this object loaded alongside the game scene.
        var operation = SceneManager.LoadSceneAsync(sceneName, LoadSceneMode.Additive);

        while (!operation.isDone)
        {
            yield return null;
        }

        // The callback runs before SetActiveScene, so it still sees the previous active scene.
        onComplete?.Invoke();

        if (isActiveScene)
        {
            SceneManager.SetActiveScene(SceneManager.GetSceneByName(sceneName));
        }

        yield return null;
    }

    private IEnumerator UnloadScene(string sceneName, System.Action onComplete = null)
    {
        var operation = SceneManager.UnloadSceneAsync(sceneName);

        while (!operation.isDone)
        {
            yield return null;
        }

        onComplete?.Invoke();

        yield return null;
    }
    
    private void Start()
    {
        SoundManager.Initialize(_soundSettings);
        SoundManager.PlaySound(SoundDataIDStatic.AMBIENT_MUSIC, true);
    }
}
