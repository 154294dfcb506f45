// Stand-in for the Unity engine: a curve through its keys, straight between them and flat
// beyond them.
namespace UnityEngine
{
    public class AnimationCurve
    {
        readonly Keyframe[] _Keys;

        public AnimationCurve(params Keyframe[] keys)
        {
            _Keys = keys;
        }

        public float Evaluate(float time)
        {
            if (_Keys.Length == 0) return 0f;
            if (time <= _Keys[0].time) return _Keys[0].value;
            for (int i = 1; i < _Keys.Length; i++)
            {
                Keyframe from = _Keys[i - 1], to = _Keys[i];
                if (time <= to.time) return from.value + (to.value - from.value) * (time - from.time) / (to.time - from.time);
            }
            return _Keys[_Keys.Length - 1].value;
        }
    }
}
