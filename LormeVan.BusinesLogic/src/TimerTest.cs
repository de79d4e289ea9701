/*
 * Measures elapsed time for a named step and writes it to the application log as hh:mm:ss.fff
 * followed by the name.
 */
using System.Diagnostics;

namespace LormeVan.BusinesLogic
{
    public class TimerTest
    {
        Stopwatch swTimer { get; set; }
        string methodName { get; set; }

        public TimerTest() { }

        public TimerTest(string methodName)
        {
            this.methodName = methodName;
            Start();
        }

        public void Restart(string methodName)
        {
            Stop();
            this.methodName = methodName;
            Start();
        }

        void Start()
        {
            swTimer = swTimer == null ? new Stopwatch() : swTimer;
            swTimer.Start();
        }

        public void Stop()
        {
            // Clearing the stopwatch makes a second Stop, or Stop after the parameterless
            // constructor, log nothing; Restart logs the previous step before timing the next.
            if (swTimer == null) return;

            swTimer.Stop();
            var ts = swTimer.Elapsed;
            AppLogs.MessageLog($"{ts.Hours:00}:{ts.Minutes:00}:{ts.Seconds:00}.{ts.Milliseconds:000}" + " - " + methodName, ELogStatus.Information, false);

            swTimer = null;
        }
    }
}
