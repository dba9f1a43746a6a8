/*
 * Fades a full-screen Image's alpha with DOTween. It can fade in, fade out, or run a timed
 * in-hold-out sequence with callbacks at the hold and at the end. OnEnable makes the image
 * transparent first, so every fade starts from invisible.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class ScreenFader : MonoBehaviour
{
    public Image _image;
    Color _inColor;
    Color _outColor;
    public float fadeInDuration = 2f;
    public float intervalDuration = 0.5f;
    public float fadeOutDuration = 2f;

    public void FadeIn(Action action)
    {
        // The action is called directly, so callers must pass a non-null one.
        _image.DOFade(1, fadeInDuration).OnComplete(() => { action(); });
    }

    public void FadeOut()
    {
        _image.DOFade(0, fadeOutDuration);
    }

    void OnEnable()
    {
        // Keeps the image's RGB and forces alpha to 1 or 0.
        _inColor = _image.color;
        _inColor.a = 1;
        _outColor = _image.color;
        _outColor.a = 0;
        _image.color = _outColor;
    }

    public void FadeInAndOut(Action intervalCallback = null, Action completeCallback = null)
    {
        // With the defaults this takes 2 + 0.5 + 2 = 4.5 s. The interval callback fires at 2.5 s,
        // while the screen is fully covered, so scene swaps there stay hidden.
        DOTween.Sequence()
            .Append(_image.DOFade(1, fadeInDuration).SetEase(Ease.InCirc))
            .AppendInterval(intervalDuration)
            .AppendCallback(() => { intervalCallback?.Invoke(); })
            .Append(_image.DOFade(0, fadeOutDuration).SetEase(Ease.OutCirc))
            .AppendCallback(() => { completeCallback?.Invoke(); });
    }

    [ContextMenu("Test")]
    public void Test()
    {
        FadeInAndOut(
            () => { Debug.Log("Interval"); },
            () => { Debug.Log("Complete"); }
        );
    }
}
