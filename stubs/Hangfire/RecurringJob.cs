// Stand-in for Hangfire.RecurringJob and Hangfire.BackgroundJobServer (Hangfire.Core): in-process cron scheduler.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using NCrontab;

namespace Hangfire
{
    public enum MisfireHandlingMode
    {
        Relaxed,
        Strict,
        Ignorable
    }

    public class RecurringJobOptions
    {
        public TimeZoneInfo TimeZone { get; set; } = TimeZoneInfo.Utc;
        public MisfireHandlingMode MisfireHandling { get; set; } = MisfireHandlingMode.Relaxed;
    }

    /// <summary>Registry of recurring jobs, run by <see cref="BackgroundJobServer"/>.</summary>
    public static class RecurringJob
    {
        internal class Job
        {
            public Action Action;
            public CrontabSchedule Schedule;
            public TimeZoneInfo TimeZone;
            public DateTime NextUtc;

            public void PlanNext(DateTime fromUtc)
            {
                DateTime local = TimeZoneInfo.ConvertTimeFromUtc(fromUtc, TimeZone);
                DateTime next = Schedule.GetNextOccurrence(local);
                NextUtc = TimeZoneInfo.ConvertTimeToUtc(DateTime.SpecifyKind(next, DateTimeKind.Unspecified), TimeZone);
            }
        }

        internal static readonly Dictionary<string, Job> Jobs = new Dictionary<string, Job>();

        /// <summary>Adds or replaces the job; an invalid cron expression throws CrontabException.</summary>
        public static void AddOrUpdate(string recurringJobId, Expression<Action> methodCall, string cronExpression, RecurringJobOptions options)
        {
            // The call becomes a delegate held only in process memory, and MisfireHandling is
            // ignored; Hangfire stores the call and, under Strict, runs each missed occurrence.
            var job = new Job
            {
                Action = methodCall.Compile(),
                Schedule = CrontabSchedule.Parse(cronExpression),
                TimeZone = options?.TimeZone ?? TimeZoneInfo.Utc
            };
            job.PlanNext(DateTime.UtcNow);
            lock (Jobs)
            {
                Jobs[recurringJobId] = job;
            }
        }
    }

    /// <summary>Runs the due recurring jobs on pool threads; missed occurrences are skipped.</summary>
    public class BackgroundJobServer : IDisposable
    {
        private readonly Timer timer;

        public BackgroundJobServer()
        {
            timer = new Timer(Tick, null, TimeSpan.FromSeconds(1), TimeSpan.FromSeconds(15));
        }

        private static void Tick(object state)
        {
            DateTime now = DateTime.UtcNow;
            List<RecurringJob.Job> due;
            lock (RecurringJob.Jobs)
            {
                due = RecurringJob.Jobs.Values.Where(j => j.NextUtc <= now).ToList();
                foreach (RecurringJob.Job job in due)
                    job.PlanNext(now);
            }
            foreach (RecurringJob.Job job in due)
            {
                ThreadPool.QueueUserWorkItem(_ =>
                {
                    try
                    {
                        job.Action();
                    }
                    catch (Exception ex)
                    {
                        // A failure is only traced; Hangfire retries failed jobs automatically by
                        // default.
                        Trace.TraceError(ex.ToString());
                    }
                });
            }
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
