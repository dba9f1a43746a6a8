// Stand-in for UnityEngine.Animator: holds the integer parameters that drive the animations.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Component
    {
        private readonly Dictionary<string, int> _integers = new Dictionary<string, int>();

        public void SetInteger(string name, int value)
        {
            _integers[name] = value;
        }

        public int GetInteger(string name)
        {
            return _integers.GetValueOrDefault(name);
        }
    }
}
