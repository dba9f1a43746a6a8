// Stand-in for UnityEngine.UIElements.IVisualElementScheduledItem: StartingIn sets its delay in ms.
namespace UnityEngine.UIElements
{
    public class ScheduledItem
    {
        private readonly Timer _timer;

        internal ScheduledItem(Timer timer)
        {
            _timer = timer;
        }

        public ScheduledItem StartingIn(long delayMs)
        {
            Engine.StartingIn(_timer, delayMs);
            return this;
        }
    }
}
