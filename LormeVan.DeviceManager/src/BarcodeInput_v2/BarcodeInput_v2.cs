using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LormeVan.DeviceManager.BarcodeInput_v2
{
    /// <summary>
    /// Доставка ввода сканера штрихкодов в открытое окно
    /// </summary>
    public static class BarcodeInput_v2
    {
        private static readonly Stack<Form> targets = new Stack<Form>();

        /// <summary>
        /// Окно, которому сейчас доставляется ввод сканера
        /// </summary>
        public static Form Current => targets.Count > 0 ? targets.Peek() : null;

        /// <summary>
        /// Пока область открыта, ввод сканера доставляется окну form
        /// </summary>
        public static IDisposable EnterDeliveryScope(Form form)
        {
            return new DeliveryScope(form);
        }

        private sealed class DeliveryScope : IDisposable
        {
            private bool disposed;

            public DeliveryScope(Form form)
            {
                targets.Push(form);
            }

            public void Dispose()
            {
                if (disposed) { return; }
                disposed = true;
                if (targets.Count > 0) { targets.Pop(); }
            }
        }
    }

    /// <summary>
    /// Клавиатурное HID-устройство (сканер)
    /// </summary>
    public class HidKeyboardDeviceInfo
    {
        public ushort Vid { get; }
        public ushort Pid { get; }
        public string Name { get; }
        public string DisplayName => Vid == 0 ? Name : $"{Name} (VID_{Vid:X4}&PID_{Pid:X4})";

        public HidKeyboardDeviceInfo(ushort vid, ushort pid, string name)
        {
            Vid = vid;
            Pid = pid;
            Name = name;
        }
    }

    /// <summary>
    /// USB-HID сканеры
    /// </summary>
    public static class HidBarcodeScanner_v2
    {
        /// <summary>
        /// Подключённые клавиатурные HID-устройства (здесь устройств нет)
        /// </summary>
        public static List<HidKeyboardDeviceInfo> EnumerateKeyboardDevices()
        {
            return new List<HidKeyboardDeviceInfo>();
        }
    }
}
