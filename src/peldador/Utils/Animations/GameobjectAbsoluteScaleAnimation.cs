/*
 * Keyframed scale animation that writes the interpolated Vector3 to the localScale of every bound
 * GameObject, so all targets get the same scale at each step.
 */
using System;
using UnityEngine;
using peldador.Utils;

namespace peldador.Utils.Animations
{
    public class GameobjectAbsoluteScaleAnimation : AbstractCodeAnimation
    {
        private GameObject[] mGameobjects;
        public GameobjectAbsoluteScaleAnimation(float[] keyTimes, ValueType[] keyValues, ValueType initialValue, bool loop) : base(keyTimes, keyValues, initialValue, loop) { }

        protected override void Lerp(ValueType fromValue, ValueType toValue, float normalizedTime)
        {
            // Key and initial values must be boxed Vector3s. Anything else throws
            // InvalidCastException here.
            Vector3 fromVector3Value = (Vector3)fromValue;
            Vector3 toVector3Value = (Vector3)toValue;

            for (int i = 0; i < mGameobjects.Length; i++)
            {
                float newX = Mathf.Lerp(fromVector3Value.x, toVector3Value.x, normalizedTime);
                float newY = Mathf.Lerp(fromVector3Value.y, toVector3Value.y, normalizedTime);
                float newZ = Mathf.Lerp(fromVector3Value.z, toVector3Value.z, normalizedTime);

                // A NaN component, as on a zero-length first segment, leaves the scale unchanged
                // for that frame.
                if (!float.IsNaN(newX) && !float.IsNaN(newY) && !float.IsNaN(newZ))
                {
                    mGameobjects[i].transform.localScale = new Vector3(newX, newY, newZ);
                }
            }
        }

        protected override void OnActivateAnimation(object[] objs)
        {
            // Entries that aren't GameObjects become null here.
            mGameobjects = objs.Select(obj => obj as GameObject).ToArray();
        }
    }
}
