// Stand-in for UnityEngine.UIElements.IVisualElementScheduler: runs an action once, on a later frame.
using System;

namespace UnityEngine.UIElements
{
    public class VisualElementScheduler
    {
        public ScheduledItem Execute(Action timerUpdateEvent)
        {
            return new ScheduledItem(Engine.Later(null, 0, timerUpdateEvent));
        }
    }
}
