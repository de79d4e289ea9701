/*
 * Holds the identity of the remote desktop session the program runs in: the session id, the
 * connection state as a TermServicesManager value, and the client station name. All three are set
 * once by the constructor and cannot change afterwards.
 */
using ZalvaLio.SpecialMethods;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Сеанс удалённого рабочего стола, в котором запущена программа
    /// </summary>
    public class TerminalSessionData
    {
        public int SessionId { get; }
        public TermServicesManager.WTS_CONNECTSTATE_CLASS ConnectionState { get; }
        public string StationName { get; }

        public TerminalSessionData(int sessionId, TermServicesManager.WTS_CONNECTSTATE_CLASS connState, string stationName)
        {
            SessionId = sessionId;
            ConnectionState = connState;
            StationName = stationName;
        }
    }
}
