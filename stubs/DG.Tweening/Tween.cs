// Stand-in for DOTween's DG.Tweening.Tween: moves a value from where it stands when the tween starts
// to its end over the duration (linearly unless SetEase says otherwise), advanced by the Engine's
// frames; scene unloads do not stop it.
using System;

namespace DG.Tweening
{
    public class Tween
    {
        private readonly float _duration;
        private readonly Func<float> _start;
        private readonly float _end;
        private readonly Action<float> _setter;
        private float _from;
        private float _elapsed = -1;
        private Ease _ease;
        protected Action _onComplete;

        internal Tween(float duration, Func<float> start, float end, Action<float> setter)
        {
            _duration = duration;
            _start = start;
            _end = end;
            _setter = setter;
            DOTween.s_running.Add(this);
        }

        public Tween SetEase(Ease ease)
        {
            _ease = ease;
            return this;
        }

        public Tween OnComplete(Action action)
        {
            _onComplete = action;
            return this;
        }

        /// <summary>
        /// Returns the time left over once it has completed, or -1 while it runs.
        /// </summary>
        internal virtual float Advance(float deltaTime)
        {
            if (_elapsed < 0)
            {
                _elapsed = 0;
                _from = _start?.Invoke() ?? 0;
            }

            _elapsed += deltaTime;
            bool done = _elapsed >= _duration - 0.0001f;
            float t = done ? 1 : _elapsed / _duration;
            t = _ease == Ease.InCirc ? 1 - MathF.Sqrt(1 - t * t) : _ease == Ease.OutCirc ? MathF.Sqrt(1 - (t - 1) * (t - 1)) : t;
            _setter?.Invoke(_from + (_end - _from) * t);
            if (!done)
            {
                return -1;
            }

            _onComplete?.Invoke();
            return Math.Max(0, _elapsed - _duration);
        }
    }
}
