/*
 * Times a call in wall-clock milliseconds by reading DateTime.Now before and after it, and returns
 * the call's result.
 */
using System;

namespace NetDriverObjects
{
    public class TimeMeasure
    {
        DateTime StartTime;
        DateTime EndTime;

        public delegate T TypedDelegate<T>();
        public T Measure<T>(TypedDelegate<T> method)
        {
            Begin();
            // If the method throws, End is skipped and ElapsedTime keeps the previous end time.
            T ret = method();
            End();
            return ret;
        }

        private void Begin()
        {
            StartTime = DateTime.Now;
        }

        private void End()
        {
            EndTime = DateTime.Now;
        }

        public double ElapsedTime
        {
            get
            {
                return EndTime.Subtract(StartTime).TotalMilliseconds;
            }
        }
    }
}
