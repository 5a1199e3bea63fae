using System;
using System.Collections.Generic;
using UnityEngine;

namespace peldador.Utils
{
    /// <summary>
    /// Calls actions after a delay, a given number of times, from one object that persists across
    /// scenes. Create makes that object; Schedule makes it too when it is still missing.
    /// </summary>
    public class GameTimeScheduler : MonoBehaviour
    {
        public enum ScheduleType
        {
            /// <summary>
            /// Counts scaled game time, so the wait stops while timeScale is 0.
            /// </summary>
            Normal
        }

        private class ScheduledAction
        {
            public Action Action;
            public int TimesLeft;
            public float Interval;
            public float Elapsed;
        }

        private static GameTimeScheduler sInstance;
        private List<ScheduledAction> mScheduledList = new List<ScheduledAction>();

        /// <summary>
        /// Makes the single scheduler object; later calls do nothing while it exists.
        /// </summary>
        public static void Create()
        {
            if (sInstance == null)
            {
                sInstance = new GameObject("GameTimeScheduler").AddComponent<GameTimeScheduler>();
            }
        }

        /// <summary>
        /// Calls action every seconds, times times in all; the first call comes after the first
        /// interval, not at once.
        /// </summary>
        public static void Schedule(ScheduleType type, Action action, int times, float seconds)
        {
            GameTimeScheduler.Create();
            sInstance.mScheduledList.Add(new ScheduledAction { Action = action, TimesLeft = times, Interval = seconds, Elapsed = 0f });
        }

        private void Awake()
        {
            // Kept across scene loads so scheduled actions still run.
            DontDestroyOnLoad(this);
        }

        void Update()
        {
            // A copy, so an action may schedule another one while the list is walked.
            foreach (ScheduledAction scheduled in mScheduledList.ToArray())
            {
                scheduled.Elapsed += Time.deltaTime;

                if (scheduled.Elapsed >= scheduled.Interval)
                {
                    scheduled.Elapsed -= scheduled.Interval;
                    scheduled.TimesLeft--;

                    if (scheduled.TimesLeft <= 0)
                    {
                        mScheduledList.Remove(scheduled);
                    }

                    scheduled.Action();
                }
            }
        }
    }
}
