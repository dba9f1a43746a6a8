// Stand-in for UnityEngine.AsyncOperation: the work is done on the next frame, then isDone is true.
using System;

namespace UnityEngine
{
    public class AsyncOperation
    {
        internal AsyncOperation(Action work)
        {
            Engine.Later(null, 0, () =>
            {
                work();
                isDone = true;
            });
        }

        public bool isDone { get; private set; }
    }
}
