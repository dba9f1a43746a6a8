// Stand-in for DOTween's DG.Tweening.Sequence: runs its tweens, intervals and callbacks one after another.
using System;
using System.Collections.Generic;

namespace DG.Tweening
{
    public class Sequence : Tween
    {
        private readonly List<Tween> _steps = new List<Tween>();

        internal Sequence() : base(0, null, 0, null)
        {
        }

        public Sequence Append(Tween tween)
        {
            DOTween.s_running.Remove(tween);
            _steps.Add(tween);
            return this;
        }

        public Sequence AppendInterval(float interval)
        {
            return Append(new Tween(interval, null, 0, null));
        }

        public Sequence AppendCallback(Action callback)
        {
            return Append(new Tween(0, null, 0, null).OnComplete(callback));
        }

        internal override float Advance(float deltaTime)
        {
            while (_steps.Count > 0)
            {
                deltaTime = _steps[0].Advance(deltaTime);
                if (deltaTime < 0)
                {
                    return -1;
                }

                // Finished steps are discarded, so unlike DOTween's sequences this one cannot
                // rewind or replay.
                _steps.RemoveAt(0);
            }

            _onComplete?.Invoke();
            return deltaTime;
        }
    }
}
