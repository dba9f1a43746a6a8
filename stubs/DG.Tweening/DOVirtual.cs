// Stand-in for DOTween's DG.Tweening.DOVirtual: a tween of a plain value handed to a callback.
using System;

namespace DG.Tweening
{
    public static class DOVirtual
    {
        public static Tween Float(float from, float to, float duration, Action<float> onVirtualUpdate)
        {
            return new Tween(duration, () => from, to, onVirtualUpdate);
        }
    }
}
