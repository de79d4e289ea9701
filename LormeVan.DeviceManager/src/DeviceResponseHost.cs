/*
 * Carries device status messages to listeners while an operation runs. Callers write through
 * IDeviceResponse.SetResponse, and the host stores the latest text and code and raises
 * ChangeResponse so a form can show them. Both overloads end in the two-argument one, so the
 * stored values and the event always match.
 */
using System;

namespace LormeVan.DeviceManager
{
    /// <summary>
    /// Получатель сообщений устройства
    /// </summary>
    public interface IDeviceResponse
    {
        string Response { get; }
        void SetResponse(string response);
    }

    /// <summary>
    /// Сообщение устройства
    /// </summary>
    public class DevicesEventArgs : EventArgs
    {
        public string Response { get; }
        public int ResponseCode { get; }

        public DevicesEventArgs(string response, int responseCode = 0)
        {
            Response = response;
            ResponseCode = responseCode;
        }
    }

    /// <summary>
    /// Слушатель сообщений устройства во время операции (для вывода состояния на форму)
    /// </summary>
    public class DeviceResponseHost : IDeviceResponse
    {
        /// <summary>
        /// Raised synchronously for every SetResponse, after Response and ResponseCode are updated,
        /// so handlers read the new values.
        /// </summary>
        public event EventHandler<DevicesEventArgs> ChangeResponse;

        public string GUID { get; }
        public string Name { get; }
        /// <summary>
        /// Starts empty rather than null, so readers can use it before any message arrives.
        /// </summary>
        public string Response { get; private set; } = string.Empty;
        public int ResponseCode { get; private set; }

        /// <summary>
        /// GUID and Name stay null with this constructor.
        /// </summary>
        public DeviceResponseHost() { }

        public DeviceResponseHost(string guid, string name)
        {
            GUID = guid;
            Name = name;
        }

        public void SetResponse(string response)
        {
            // The interface form carries no code, so it resets ResponseCode to 0.
            SetResponse(response, 0);
        }

        public void SetResponse(string response, int responseCode)
        {
            Response = response;
            ResponseCode = responseCode;
            ChangeResponse?.Invoke(this, new DevicesEventArgs(response, responseCode));
        }
    }
}
