// Part of the engine stand-in: an action that the Engine runs once its frame and time have come.
using System;

namespace UnityEngine
{
    internal class Timer
    {
        internal MonoBehaviour owner;
        internal int frame;
        internal float due;
        internal Action action;
    }
}
