using System;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace Console
{
    /// <summary>
    /// Данные сообщения WM_COPYDATA: в lpData строка Unicode с аргументами, разделёнными ';'.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct COPYDATASTRUCT
    {
        public IntPtr dwData;
        public int cbData;
        public IntPtr lpData;
    }

    /// <summary>
    /// Запуск консоли: один экземпляр на пользователя. Второй запуск передаёт свои аргументы (файл запроса,
    /// appX) первому через WM_COPYDATA или просто активирует его и завершается. Где это недоступно
    /// (не Windows), запускается обычный экземпляр.
    /// </summary>
    internal static class Program
    {
        private const string MutexName = "TeltaRexConsole_SingleInstance";
        private const string ActivateEventName = "TeltaRexConsole_Activate";
        private const string WindowMapName = "TeltaRexConsole_MainWindow";
        private const string ElevatedRestartArg = "--elevated-restart";
        private const int WM_COPYDATA = 0x004A;

        private static Mutex _instanceMutex;
        private static MemoryMappedFile _windowMap;
        private static EventWaitHandle _activateEvent;

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, ref COPYDATASTRUCT lParam);

        [STAThread]
        static void Main(string[] args)
        {
            // The elevated copy is started by the running instance just before it exits, so it
            // waits for that instance to release the lock instead of handing off to it.
            bool elevatedRestart = args.Contains(ElevatedRestartArg);
            string[] arguments = args.Where(a => a != ElevatedRestartArg).ToArray();

            if (!AcquireInstance(elevatedRestart) && HandOff(arguments))
                return;

            foreach (var arg in arguments)
            {
                if (string.IsNullOrWhiteSpace(arg) || File.Exists(arg))
                    continue;
                // Same rule as the WM_COPYDATA handler: "/App2" selects "app2.json".
                string listFile = arg.Replace("-", "").Replace("/", "").Replace("\\", "").ToLowerInvariant();
                if (listFile.StartsWith("app"))
                    ConsoleOptions.AppName = listFile + ".json";
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            var form = new fConsole_v2(arguments)
            {
                openFile = arguments.LastOrDefault(File.Exists)
            };
            Application.Run(form);
            GC.KeepAlive(_instanceMutex);
        }

        /// <summary>
        /// true, если этот процесс - единственный экземпляр.
        /// </summary>
        private static bool AcquireInstance(bool elevatedRestart)
        {
            try
            {
                _instanceMutex = new Mutex(true, MutexName, out bool createdNew);
                if (createdNew)
                    return true;
                if (!elevatedRestart)
                    return false;
                try { return _instanceMutex.WaitOne(TimeSpan.FromSeconds(30)); }
                catch (AbandonedMutexException) { return true; }
            }
            catch
            {
                return true;
            }
        }

        /// <summary>
        /// Передаёт аргументы работающему экземпляру (без аргументов - только активирует его).
        /// false - передать не удалось, запускается обычный экземпляр.
        /// </summary>
        private static bool HandOff(string[] arguments)
        {
            try
            {
                if (arguments.Length == 0 && EventWaitHandle.TryOpenExisting(ActivateEventName, out var activate))
                {
                    using (activate)
                        activate.Set();
                    return true;
                }

                IntPtr handle;
                using (var map = MemoryMappedFile.OpenExisting(WindowMapName))
                using (var accessor = map.CreateViewAccessor(0, sizeof(long)))
                    handle = new IntPtr(accessor.ReadInt64(0));
                if (handle == IntPtr.Zero)
                    return false;

                string commandLine = arguments.Length == 0 ? "__activate__" : string.Join(";", arguments);
                var data = new COPYDATASTRUCT
                {
                    dwData = IntPtr.Zero,
                    cbData = (commandLine.Length + 1) * 2,
                    lpData = Marshal.StringToHGlobalUni(commandLine)
                };
                try
                {
                    SendMessage(handle, WM_COPYDATA, IntPtr.Zero, ref data);
                }
                finally
                {
                    Marshal.FreeHGlobal(data.lpData);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Ждёт сигнала активации от второго экземпляра и разворачивает окно из трея.
        /// </summary>
        public static void StartActivateListener(fConsole_v2 form)
        {
            if (_activateEvent != null)
                return;
            try
            {
                _activateEvent = new EventWaitHandle(false, EventResetMode.AutoReset, ActivateEventName);
                var listener = new Thread(() =>
                {
                    while (_activateEvent.WaitOne())
                    {
                        if (form.IsDisposed)
                            break;
                        form.RestoreFromTray();
                    }
                })
                {
                    IsBackground = true,
                    Name = "ConsoleActivateListener"
                };
                listener.Start();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Публикует дескриптор главного окна для второго экземпляра; IntPtr.Zero - окно закрыто.
        /// </summary>
        public static void PublishMainWindowHandle(IntPtr handle)
        {
            try
            {
                if (_windowMap == null)
                    _windowMap = MemoryMappedFile.CreateOrOpen(WindowMapName, sizeof(long));
                using (var accessor = _windowMap.CreateViewAccessor(0, sizeof(long)))
                    accessor.Write(0, handle.ToInt64());
            }
            catch
            {
            }
        }
    }
}
