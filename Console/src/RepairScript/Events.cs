using System;

namespace Console.RepairScript
{
    /// <summary>
    /// Сведения о ходе исправления: текст и счётчик.
    /// </summary>
    public class ServiceInfo : EventArgs
    {
        public string Text { get; set; }
        public int Count { get; set; }
    }

    /// <summary>
    /// События хода исправления базы: счётчик, результат и текст выполненных скриптов.
    /// </summary>
    public class Events
    {
        public event EventHandler<ServiceInfo> ChangeCounter;
        public event EventHandler<ServiceInfo> ChangeResult;
        public event EventHandler<ServiceInfo> ChangeTextScripts;

        protected void newTextResult(string text)
        {
            ChangeResult?.Invoke(this, new ServiceInfo { Text = text });
        }

        protected void newTextScripts(string text)
        {
            ChangeTextScripts?.Invoke(this, new ServiceInfo { Text = text });
        }

        protected void newTextCounter(string text, int count = 0)
        {
            ChangeCounter?.Invoke(this, new ServiceInfo { Text = text, Count = count });
        }
    }
}
