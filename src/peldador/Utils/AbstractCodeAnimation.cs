/*
 * Base class for keyframed animations driven from code. Subclasses define how a pair of boxed
 * values is applied to the target objects, and this class walks through the segments over time.
 * ActivateAnimation binds the objects and starts the first segment. Update is then called once per
 * frame with the frame delta, and it returns true once a non-looping run has finished and
 * AnimationEnded has been raised. CodeAnimationManager ticks the animations and drops each one
 * based on that return value.
 */
using System;

namespace peldador.Utils
{
    public abstract class AbstractCodeAnimation
    {
        private ValueType[] mBaseKeyValues;
        private ValueType[] mKeyValues;
        private ValueType mInitialValue;

        private ValueType mCurrentFromValue;
        private ValueType mCurrentToValue;
        private float[] mKeyTimes;
        private float mElapsedTime;
        private float mCurrentTargetTime;
        private int mCurrentIndex;
        private object[] mCurrentlyAnimatingObjs;
        private bool mLoop;


        public event EventHandler<AnimationEndedEventArgs> AnimationEnded;

        /// <summary>
        /// keyTimes holds the cumulative end time of each key and must match keyValues index for
        /// index. With keyTimes {0.5, 1.5}, the first segment lasts 0.5 s from initialValue to
        /// keyValues[0], and the second lasts 1.0 s.
        /// </summary>
        public AbstractCodeAnimation(float[] keyTimes, ValueType[] keyValues, ValueType initialValue, bool loop)
        {
            mKeyTimes = keyTimes;
            mKeyValues = keyValues;
            mBaseKeyValues = keyValues;
            mInitialValue = initialValue;
            mLoop = loop;
        }

        protected abstract void Lerp(ValueType fromValue, ValueType toValue, float normalizedTime);
        protected abstract void OnActivateAnimation(object[] objs);

        /// <summary>
        /// Throws on an empty keyTimes or keyValues array. A keyTimes[0] of 0 makes the first
        /// Update divide 0 by 0, which gives NaN.
        /// </summary>
        public void ActivateAnimation(object[] objs)
        {
            mElapsedTime = 0f;
            mCurrentIndex = 0;
            mCurrentTargetTime = mKeyTimes[0];
            mCurrentFromValue = mInitialValue;
            mCurrentToValue = mKeyValues[0];
            mCurrentlyAnimatingObjs = objs;
            OnActivateAnimation(objs);
            Lerp(mCurrentFromValue, mCurrentToValue, 0);
        }

        public bool Update(float deltaTime)
        {
            // The value is applied before the delta is added, so each frame shows the state at the
            // start of that frame.
            this.Lerp(mCurrentFromValue, mCurrentToValue, mElapsedTime / mCurrentTargetTime);

            mElapsedTime += deltaTime;

            if (mElapsedTime >= mCurrentTargetTime)
            {
                mCurrentIndex++;

                if (mCurrentIndex >= mKeyTimes.Length)
                {
                    this.Lerp(mCurrentFromValue, mCurrentToValue, 1);

                    if (mLoop)
                    {
                        // Restarting calls OnActivateAnimation again and applies the initial value
                        // in the same frame as the final one.
                        this.ActivateAnimation(mCurrentlyAnimatingObjs);
                        return false;
                    }
                    else
                    {
                        if (AnimationEnded != null)
                        {
                            AnimationEnded(this, new AnimationEndedEventArgs(mCurrentlyAnimatingObjs, this));
                        }

                        mCurrentlyAnimatingObjs = null;
                        return true;
                    }
                }
                else
                {
                    // Time past the end of a segment is dropped, not carried into the next
                    // segment.
                    mElapsedTime = 0;
                    mCurrentTargetTime = mKeyTimes[mCurrentIndex] - mKeyTimes[mCurrentIndex - 1];
                    mCurrentFromValue = mKeyValues[mCurrentIndex - 1];
                    mCurrentToValue = mKeyValues[mCurrentIndex];
                }
            }

            return false;
        }

        /// <summary>
        /// MemberwiseClone is shallow, so the clone shares the key arrays and the bound objects.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public class AnimationEndedEventArgs : EventArgs
        {
            public AnimationEndedEventArgs(object[] objs, AbstractCodeAnimation anim)
            {
                this.Objects = objs;
                this.Animation = anim;
            }

            public object[] Objects { get; private set; }
            public AbstractCodeAnimation Animation { get; private set; }
        }
    }
}
