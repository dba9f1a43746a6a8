/*
 * Runs the title, fade and clear screens from one UI Toolkit document. Clicking start fades a
 * full-screen overlay in, hides the title card, loads the game scene as active and fades out once
 * loading ends. When the channel reports game clear, it fades in, unloads the game scene, reveals
 * the clear screen and fades out. It then waits _waitCreditScreen seconds and fades through to the
 * title card again. Fades are DOTween float tweens on the overlay's opacity.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UIElements;

public class UIManager : MonoBehaviour
{
    [SerializeField] private Application _application;
    [SerializeField] private ApplicationChannel _applicationChannel;

    [SerializeField] private UIDocument _titlecardDocument;

    private VisualElement _titleCardScreen;
    private const string NAME_TITLECARD_SCREEN = "TitleCardScreen";

    private VisualElement _startButton;
    private const string NAME_START_BUTTON = "StartButton";

    /// <summary>
    /// Blocks repeat clicks while a fade or load is under way; SetOnTitlecard clears it.
    /// </summary>
    private bool _hasClickedPlay = false;

    public float fadeInDuration = .5f;

    private VisualElement _fadeScreen;
    private const string NAME_FADE_SCREEN = "FadeScreen";

    private VisualElement _clearGameScreen;
    private const string NAME_CLEAR_GAME_SCREEN = "ClearGameScreen";

    private VisualElement _clearGameNextButton;
    private const string NAME_CLEAR_GAME_NEXT_BUTTON = "ClearGameNextButton";

    [Header("Clear Game Screen")]
    [SerializeField] private float _waitCreditScreen = 2f;

    private void InitializeTitlecard()
    {
        // Q returns the first descendant with this name, so the UXML must use these names.
        _titleCardScreen = _titlecardDocument.rootVisualElement.Q(NAME_TITLECARD_SCREEN);
        _startButton = _titlecardDocument.rootVisualElement.Q(NAME_START_BUTTON);
        _startButton.RegisterCallback<ClickEvent>(CallbackStartButton);
    }

    private void SetOnTitlecard()
    {
        _titleCardScreen.style.display = DisplayStyle.Flex;
        _clearGameScreen.style.display = DisplayStyle.None;
        _hasClickedPlay = false;
    }

    private void CallbackStartButton(ClickEvent clickEvent)
    {
        if (!_hasClickedPlay)
        {
            _hasClickedPlay = true;
            FadeIn(() =>
            {
                _titleCardScreen.style.display = DisplayStyle.None;
                // FadeOut is the load callback, so the overlay lifts once the scene has loaded.
                _application.LoadGameScene(true, () => { FadeOut(); });
            });
        }
    }

    private void InitializeFadeScreen()
    {
        _fadeScreen = _titlecardDocument.rootVisualElement.Q(NAME_FADE_SCREEN);
        _fadeScreen.style.display = DisplayStyle.None;
    }

    [ContextMenu("Fade In")]
    private Tween FadeIn(System.Action action = null)
    {
        _fadeScreen.style.opacity = 0;
        _fadeScreen.style.display = DisplayStyle.Flex;

        return DOVirtual.Float(0, 1, fadeInDuration, (value) => { _fadeScreen.style.opacity = value; })
            .SetEase(Ease.Linear)
            .OnComplete(() => { action?.Invoke(); });
    }

    [ContextMenu("Fade Out")]
    private Tween FadeOut(System.Action action = null)
    {
        // Every call here follows a FadeIn, so the overlay is already displayed; it ends hidden so
        // it no longer covers the screens.
        _fadeScreen.style.opacity = 1;

        return DOVirtual.Float(1, 0, fadeInDuration, (value) => { _fadeScreen.style.opacity = value; })
            .SetEase(Ease.Linear)
            .OnComplete(() =>
            {
                _fadeScreen.style.opacity = 0;
                _fadeScreen.style.display = DisplayStyle.None;
                action?.Invoke();
            });
    }

    public void InitializeClearGameScreen()
    {
        _clearGameScreen = _titlecardDocument.rootVisualElement.Q(NAME_CLEAR_GAME_SCREEN);
    }

    [ContextMenu("CallbackClearGameScreen")]
    private void CallbackClearGameScreen()
    {
        StartCoroutine("ClearGameScreenCoroutine");
    }

    private IEnumerator ClearGameScreenCoroutine()
    {
        // A local flag turns each callback into a wait, with the loop yielding a frame until the
        // callback clears it.
        bool isWaiting = true;
        FadeIn(() => { isWaiting = false; });

        while (isWaiting)
        {
            yield return null;
        }

        isWaiting = true;
        // The unload runs while the overlay fully covers the screen.
        _application.UnloadGameScene(() => { isWaiting = false; });

        while (isWaiting)
        {
            yield return null;
        }

        // Shown under the opaque overlay so the fade out reveals it.
        _clearGameScreen.style.display = DisplayStyle.Flex;
        FadeOut(BackToTitleScreen);
    }

    public void BackToTitleScreen()
    {
        StartCoroutine(nameof(BackToTitleScreenCoroutine));
    }

    public IEnumerator BackToTitleScreenCoroutine()
    {
        yield return new WaitForSeconds(_waitCreditScreen);
        FadeIn(() =>
        {
            // SetOnTitlecard swaps the clear screen for the title card and re-arms the start
            // button while the overlay is opaque.
            SetOnTitlecard();
            FadeOut();
        });
    }

    private void Start()
    {
        // Elements are looked up before SetOnTitlecard, which touches the title and clear screens.
        InitializeFadeScreen();
        InitializeTitlecard();
        InitializeClearGameScreen();
        SetOnTitlecard();

        if (_applicationChannel != null)
        {
            _applicationChannel.onClearedGame += CallbackClearGameScreen;
        }
    }

    private void OnDestroy()
    {
        if (_applicationChannel != null)
        {
            // The channel is an asset that outlives this object, so the handler is removed here.
            _applicationChannel.onClearedGame -= CallbackClearGameScreen;
        }
    }
}
