/*
 * Replaces the loaded scenes with one named in the inspector, since LoadScene's default single
 * mode unloads the rest.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneChenge : MonoBehaviour
{
    /// <summary>
    /// Each name must match a scene in the build settings for LoadScene to find it.
    /// </summary>
    [SerializeField][TooltipAttribute("TitleScene Name")] private string Title;
    [SerializeField][TooltipAttribute("MainGameScene Name")] private string MainGame;
    [SerializeField][TooltipAttribute("ClearScene Name")] private string Clear;
    [SerializeField][TooltipAttribute("CreditScene Name")] private string Credit;

    void Start()
    {
        // This lets the component survive the scene swaps it starts.
        DontDestroyOnLoad(this);
    }

    public void _LoadTitleScene()
    {
        SceneManager.LoadScene(Title);
    }
    public void _LoadMainGameScene()
    {
        SceneManager.LoadScene(MainGame);
    }
    public void _LoadClearScene()
    {
        SceneManager.LoadScene(Clear);
    }
    public void _LoadCreditScene()
    {
        SceneManager.LoadScene(Credit);
    }

}
