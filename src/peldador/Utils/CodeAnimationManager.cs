/*
 * Per-frame driver for code animations. A single instance is created on first use of the class and
 * kept across scene loads. Its Update ticks every active animation and drops each one that reports
 * it has finished. Animations move between an active list and a paused list, and paused ones get
 * no updates, so resuming continues from where they stopped.
 */
using System.Collections.Generic;
using UnityEngine;

namespace peldador.Utils
{
    public class CodeAnimationManager : MonoBehaviour
    {
        private List<AbstractCodeAnimation> mActiveAnimationsList = new List<AbstractCodeAnimation>();
        private List<AbstractCodeAnimation> mPausedAnimationsList = new List<AbstractCodeAnimation>();

        /// <summary>
        /// The static constructor creates the hosting GameObject, so the instance exists as soon as
        /// the class is first touched.
        /// </summary>
        static CodeAnimationManager() { CodeAnimationManager.Instance = new GameObject("NewCodeAnimation").AddComponent<CodeAnimationManager>(); }

        public static CodeAnimationManager Instance {get; private set;}


        private void Awake()
        {
            DontDestroyOnLoad(this);
        }

        public void PauseAnimation(AbstractCodeAnimation anim)
        {
            if (mActiveAnimationsList.Contains(anim))
            {
                mPausedAnimationsList.Add(anim);
                mActiveAnimationsList.Remove(anim);
            }
        }

        public void ResumeAnimation(AbstractCodeAnimation anim)
        {
            if (mPausedAnimationsList.Contains(anim))
            {
                mPausedAnimationsList.Remove(anim);
                mActiveAnimationsList.Add(anim);
            }
        }

        /// <summary>
        /// Drops the animation without raising AnimationEnded and without restoring the objects'
        /// values.
        /// </summary>
        public void StopAndRemoveAnimation(AbstractCodeAnimation anim)
        {
            if (mActiveAnimationsList.Contains(anim))
            {
                mActiveAnimationsList.Remove(anim);
            }
            else if (mPausedAnimationsList.Contains(anim))
            {
                mPausedAnimationsList.Remove(anim);
            }
        }

        public void ActivateAnimation(AbstractCodeAnimation anim, object[] objs, bool ignoreIfBeingUsed = false)
        {
            // An animation that is already active is not restarted. A paused one is taken off the
            // paused list and started over from its first key.
            if (!mActiveAnimationsList.Contains(anim))
            {
                mPausedAnimationsList.Remove(anim);
                anim.ActivateAnimation(objs);
                mActiveAnimationsList.Add(anim);
            }
        }

        void Update()
        {
            for (int i = 0; i < mActiveAnimationsList.Count; i++)
            {
                if (mActiveAnimationsList[i].Update(Time.deltaTime))
                {
                    // Decrementing i keeps the element that moves into the freed slot from being
                    // skipped.
                    mActiveAnimationsList.RemoveAt(i--);
                }
            }
        }
    }
}
