// Stand-in for DOTween's DG.Tweening.DOTween: makes sequences and advances the running tweens.
using System.Collections.Generic;

namespace DG.Tweening
{
    public static class DOTween
    {
        internal static readonly List<Tween> s_running = new List<Tween>();

        public static Sequence Sequence()
        {
            return new Sequence();
        }

        /// <summary>
        /// Driven by the Engine's frames, not DOTween's own loop.
        /// </summary>
        internal static void Update(float deltaTime)
        {
            foreach (Tween tween in s_running.ToArray())
            {
                if (tween.Advance(deltaTime) >= 0)
                {
                    s_running.Remove(tween);
                }
            }
        }
    }
}
