using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Описание задачи, которую можно поставить в очередь
    /// </summary>
    public class TaskDefinition
    {
        /// <summary>
        /// Уникальный id
        /// </summary>
        public string Id { get; private set; }
        /// <summary>
        /// Хранит делегат на процедуру/функцию - запускаемую задачу
        /// </summary>
        public Func<Task> Action { get; private set; }
        /// <summary>
        /// Запускается ли данная задача только 1 раз при запуске программы?
        /// </summary>
        public bool RunOnce { get; private set; }
        /// <summary>
        /// Разрешено ли запускать данную задачу несколько раз одновременно параллельно
        /// </summary>
        public bool AllowParallel { get; private set; }
        /// <summary>
        /// Описание задачи, которую можно поставить в очередь
        /// </summary>
        /// <param name="id">Уникальный id</param>
        /// <param name="action">Хранит делегат на процедуру/функцию - запускаемую задачу</param>
        /// <param name="runOnce">Запускается ли данная задача только 1 раз при запуске программы?</param>
        /// <param name="allowParallel">Разрешено ли запускать данную задачу несколько раз одновременно параллельно</param>
        public TaskDefinition(string id, Action action, bool runOnce = false, bool allowParallel = false)
            : this(id, new Func<Task>(() =>
            {
                // Wraps a synchronous delegate so both constructors share one path. Exceptions
                // surface at Action() invocation rather than inside the Task, but the caller's try
                // covers both.
                action();
                return Task.CompletedTask;
            }), runOnce, allowParallel) { }

        /// <summary>
        /// Описание задачи, которую можно поставить в очередь
        /// </summary>
        /// <param name="id">Уникальный id</param>
        /// <param name="action">Хранит делегат на процедуру/функцию - запускаемую задачу</param>
        /// <param name="runOnce">Запускается ли данная задача только 1 раз при запуске программы?</param>
        /// <param name="allowParallel">Разрешено ли запускать данную задачу несколько раз одновременно параллельно</param>
        public TaskDefinition(string id, Func<Task> action,
            bool runOnce = false, bool allowParallel = false)
        {
            Id = id;
            Action = action;
            RunOnce = runOnce;
            AllowParallel = allowParallel;
        }
    }

    /// <summary>
    /// Диспетчер задач
    /// </summary>
    public class TaskManager
    {
        /// <summary>
        /// Очередь задачь на запуск
        /// </summary>
        private readonly Queue<TaskDefinition> _taskQueue = new Queue<TaskDefinition>();
        /// <summary>
        /// Список запущенных задач
        /// </summary>
        private readonly HashSet<string> _runningTasks = new HashSet<string>();
        /// <summary>
        /// Список задач, которые были запущены единожды
        /// </summary>
        private readonly HashSet<string> _executedOnce = new HashSet<string>();
        /// <summary>
        /// Объект синхронизации
        /// </summary>
        private readonly object _lock = new object();

        /// <summary>
        /// Выполняется ли какая либо задача
        /// </summary>
        private bool _isExecuting;
        /// <summary>
        /// Объект синхронизации
        /// </summary>
        private SynchronizationContext _syncContext;

        public TaskManager() { }

        /// <summary>
        /// Запускает диспетчер потоков
        /// </summary>
        private void EnsureSyncContext()
        {
            // The Windows Forms context is captured once, from the first thread that has one and
            // calls RequestRun. Until then a default context is used, and posts go to the thread
            // pool.
            if (_syncContext is System.Windows.Forms.WindowsFormsSynchronizationContext) return;
            _syncContext = SynchronizationContext.Current as System.Windows.Forms.WindowsFormsSynchronizationContext
                ?? new SynchronizationContext();
        }

        /// <summary>
        /// Запуск потока
        /// </summary>
        /// <param name="task">Поток, который необходимо запустить</param>
        public void RequestRun(TaskDefinition task)
        {
            lock (_lock)
            {
                // RunOnce ids are recorded only after completion, so a second request while the
                // first is still queued or running gets past this check. It is blocked by the next
                // two checks only when AllowParallel is false.
                if (task.RunOnce && _executedOnce.Contains(task.Id)) return;
                if (!task.AllowParallel && _runningTasks.Contains(task.Id)) return;
                // Catches a queued duplicate only when the incoming task disallows parallel runs.
                // The lambda tests the new task's flag, not the queued one's, so an AllowParallel
                // request is always enqueued.
                if (_taskQueue.Any(t => t.Id == task.Id && !task.AllowParallel)) return;

                EnsureSyncContext();
                _taskQueue.Enqueue(task);
                // Runs while _lock is held. TryExecuteNext only posts work and returns, so the
                // lock is never held while the action runs.
                TryExecuteNext();
            }
        }

        /// <summary>
        /// Попытаться запустить следующий поток
        /// </summary>
        private void TryExecuteNext()
        {
            TaskDefinition task;

            lock (_lock)
            {
                if (_isExecuting || _taskQueue.Count == 0) return;

                task = _taskQueue.Dequeue();
                _isExecuting = true;
                _runningTasks.Add(task.Id);
                // The task runs on the captured context, and tasks execute one after
                // another. _isExecuting stays true across awaits, so the next task
                // starts only after the previous one's Task completes.
                _syncContext.Post(async _ =>
                {
                    try
                    {
                        await task.Action().ConfigureAwait(true);
                    }
                    catch (Exception exception)
                    {
                        // Failures are logged at Information level and swallowed, so one failing
                        // task never stops the queue.
                        AppLogs.MessageLog(exception, $"TaskManager task [{task.Id}]", ELogStatus.Information);
                    }
                    finally
                    {
                        // Lock is re-entered after the await. Monitor is
                        // reentrant, so the nested TryExecuteNext call can take it again without
                        // deadlock.
                        lock (_lock)
                        {
                            _runningTasks.Remove(task.Id);
                            // The id is marked as executed even when the action threw. A RunOnce
                            // task that failed is not retried for the life of this manager.
                            if (task.RunOnce) _executedOnce.Add(task.Id);
                            _isExecuting = false;

                            TryExecuteNext();
                        }
                    }
                }, null);
            }
        }
    }
}
