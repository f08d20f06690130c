/*
 * Counts a duration in milliseconds, down or up, using a System.Timers.Timer that ticks once per
 * second. On each tick RemainDuration moves by one interval, stopping at zero when counting down,
 * and then the Elapsed callback runs. Start, Pause, Resume and Stop form a small state machine
 * that throws if a call comes from an unexpected state. Stop moves the timer to Destroyed, and
 * from there only Stop is accepted again.
 */
using System;
using System.Linq;
using System.Timers;

namespace WELSAVIO.Business
{
    public class LocalTimer : ITimer
    {
        public Elapsed Elapsed { get; set; }

        /// <summary>
        /// The tick period is 1000 ms.
        /// </summary>
        private readonly ulong Interval = (ulong)TimeSpan.FromSeconds(1).TotalMilliseconds;
        private TimerState State;
        private System.Timers.Timer mInnerTimer;
        private ulong RemainDuration { get; set; }

        private TimerType _timerType;
        /// <summary>
        /// This is set only here, so it stays 1 and each tick moves the duration by exactly
        /// Interval.
        /// </summary>
        private readonly float TimeSpeedScale = 1;
        public LocalTimer(ulong durationInMillionSeconds, TimerType timerType = TimerType.Down)
        {
            _timerType = timerType;
            RemainDuration = durationInMillionSeconds;
            mInnerTimer = new System.Timers.Timer(Interval);
            mInnerTimer.Elapsed += OnElapsed;
        }

        private void OnElapsed(object sender, ElapsedEventArgs e)
        {
            // With a scale of 1 this is 1000.
            var intervalFactor = (ulong)((float) Interval * TimeSpeedScale);

            if (_timerType == TimerType.Down)
            {
                // Counting down from 2500 ms, the ticks give 1500, then 500, then 0, because 500
                // is less than Interval.
                if (RemainDuration < Interval)
                {
                    RemainDuration = 0;
                }
                else
                {
                    // When exactly 1000 is left, this branch also lands on 0.
                    if (intervalFactor >= RemainDuration)
                    {
                        RemainDuration = 0;
                    }
                    else
                    {
                        RemainDuration -= intervalFactor;
                    }
                }
            }
            else if (_timerType == TimerType.Up)
            {
                // Counting up has no upper limit.
                RemainDuration += intervalFactor;
            }

            // With no SynchronizingObject, System.Timers.Timer raises Elapsed on a thread-pool
            // thread, so this callback runs off the UI thread.
            Elapsed?.Invoke(this);
        }

        /// <summary>
        /// Checks the current state before switching. Each public transition includes its own
        /// target state in expect, so repeating a call does not throw.
        /// </summary>
        private void SwitchState(TimerState state, params TimerState[] expect)
        {
            AssertState(expect);
            State = state;
        }

        public void StartTimer()
        {
            SwitchState(TimerState.Running, TimerState.Running, TimerState.Idle);

            mInnerTimer.Enabled = true;
        }

        public void ResumeTimer()
        {
            SwitchState(TimerState.Running, TimerState.Running, TimerState.Paused);
            mInnerTimer.Enabled = true;
        }

        public void PauseTimer()
        {
            SwitchState(TimerState.Paused, TimerState.Paused, TimerState.Running);
            mInnerTimer.Enabled = false;
        }

        public void StopTimer()
        {
            // Stop is accepted from Running or Paused, and again from Destroyed.
            SwitchState(TimerState.Destroyed, TimerState.Destroyed, TimerState.Running, TimerState.Paused);
            mInnerTimer.Enabled = false;
        }

        public ulong GetRemainDuration()
        {
            return RemainDuration;
        }

        public TimerState GetState()
        {
            return State;
        }

        /// <summary>
        /// Overwrites the value directly, with no state check.
        /// </summary>
        public void SetRemainDuration(ulong remainDuration)
        {
            RemainDuration = remainDuration;
        }
        private void AssertState(params TimerState[] targetState)
        {
            // An empty list accepts any state.
            if (targetState.Length == 0)
            {
                return;
            }
            if (targetState.Any((timerState)=>timerState==State))
            {
                return;
            }
                
            throw new Exception("定时器状态不正确");
        }
    }
}
