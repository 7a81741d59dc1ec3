// Stand-in for the timers asset: timers that fire a callback after an interval of scaled game
// time, ticked by the engine stand-in's frame loop. A timer whose owner is destroyed stops.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Timers
{
    [Serializable]
    public class Timer
    {
        public float interval;
        public int repeat;          // how many times it fires; 0: no end
        public Action callback;
        internal UnityEngine.Object owner;
        internal double elapsed;
        internal int fired;

        public Timer(float interval, int repeat, Action callback)
        {
            this.interval = interval;
            this.repeat = repeat;
            this.callback = callback;
        }
    }

    public static class TimersManager
    {
        static readonly List<Timer> timers = new List<Timer>();

        public static void SetTimer(UnityEngine.Object owner, float interval, Action callback)
        {
            Add(owner, new Timer(interval, 1, callback));
        }

        public static void SetLoopableTimer(UnityEngine.Object owner, float interval, Action callback)
        {
            Add(owner, new Timer(interval, 0, callback));
        }

        public static void AddTimers(UnityEngine.Object owner, List<Timer> list)
        {
            foreach (var t in list) Add(owner, t);
        }

        static void Add(UnityEngine.Object owner, Timer timer)
        {
            timer.owner = owner;
            timers.Add(timer);
        }

        internal static void Tick(float deltaTime)
        {
            foreach (var t in timers.ToArray())
            {
                t.elapsed += deltaTime;
                while (t.owner && t.elapsed >= t.interval - 1e-6 && (t.repeat == 0 || t.fired < t.repeat))
                {
                    t.elapsed -= t.interval;
                    t.fired++;
                    t.callback();
                }
                if (!t.owner || (t.repeat > 0 && t.fired >= t.repeat)) timers.Remove(t);
            }
        }
    }
}
