// Stand-in for DOTween's DG.Tweening.DOTweenModuleUI: DOFade tweens an Image's alpha.
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class DOTweenModuleUI
    {
        public static Tween DOFade(this Image target, float endValue, float duration)
        {
            return new Tween(duration, () => target.color.a, endValue, alpha => target.color.a = alpha);
        }
    }
}
