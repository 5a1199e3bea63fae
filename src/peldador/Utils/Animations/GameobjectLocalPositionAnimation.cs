/*
 * Keyframed movement that sets every bound GameObject to the same interpolated local position,
 * which is relative to each object's own parent.
 */
using System;
using UnityEngine;

namespace peldador.Utils.Animations
{
    public class GameobjectLocalPositionAnimation : AbstractCodeAnimation
    {
        private GameObject[] mGameobjects;
        public GameobjectLocalPositionAnimation(float[] keyTimes, ValueType[] keyValues, ValueType initialValue, bool loop) : base(keyTimes, keyValues, initialValue, loop) { }

        protected override void Lerp(ValueType fromValue, ValueType toValue, float normalizedTime)
        {
            Vector3 fromVector3Value = (Vector3)fromValue;
            Vector3 toVector3Value = (Vector3)toValue;

            // Computed once per call because all targets share the value. Key values must be boxed
            // Vector3s.
            Vector3 newPosition = Vector3.Lerp(fromVector3Value, toVector3Value, normalizedTime);

            // A NaN result, as on a zero-length first segment, skips the write for that frame.
            if (!float.IsNaN(newPosition.x) && !float.IsNaN(newPosition.y) && !float.IsNaN(newPosition.z))
            {
                for (int i = 0; i < mGameobjects.Length; i++)
                {
                    mGameobjects[i].transform.localPosition = newPosition;
                }
            }
        }

        protected override void OnActivateAnimation(object[] objs)
        {
            mGameobjects = objs.Select(obj => obj as GameObject).ToArray();
        }
    }
}
