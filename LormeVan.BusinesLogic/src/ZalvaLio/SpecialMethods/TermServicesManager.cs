/*
 * Lists sessions on a Remote Desktop server through the Windows wtsapi32 native API and keeps only
 * those in which a process with one fixed executable name is running. ListSessions opens a server
 * handle, enumerates sessions into a native array and walks it by structure size. For each session
 * it calls GetProcessesForSession, which enumerates the processes on the same handle and searches
 * them for a match in that session. Native buffers are released with WTSFreeMemory, and the handle
 * is closed in a finally block, so it stays open for the whole loop.
 */
using LormeVan.BusinesLogic;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace ZalvaLio.SpecialMethods
{
    public class TermServicesManager
    {
        [DllImport("wtsapi32.dll")]
        static extern IntPtr WTSOpenServer([MarshalAs(UnmanagedType.LPStr)] String pServerName);

        [DllImport("wtsapi32.dll")]
        static extern void WTSCloseServer(IntPtr hServer);

        [DllImport("Wtsapi32.dll")]
        public static extern bool WTSQuerySessionInformation(System.IntPtr hServer,
            int sessionId,
            WTS_INFO_CLASS wtsInfoClass,
            out System.IntPtr ppBuffer,
            out uint pBytesReturned);

        /// <summary>
        /// Members take their default positions 0, 1, 2 and so on, so their order must match the
        /// native enumeration; reordering or inserting a member would query a different field.
        /// </summary>
        public enum WTS_INFO_CLASS
        {
            InitialProgram,
            ApplicationName,
            WorkingDirectory,
            OEMId,
            SessionId,
            UserName,
            WinStationName,
            DomainName,
            ConnectState,
            ClientBuildNumber,
            ClientName,
            ClientDirectory,
            ClientProductId,
            ClientHardwareId,
            ClientAddress,
            ClientDisplay,
            ClientProtocolType
        }

        [DllImport("wtsapi32.dll")]
        static extern Int32 WTSEnumerateSessions(
            IntPtr hServer,
            [MarshalAs(UnmanagedType.U4)] Int32 Reserved,
            [MarshalAs(UnmanagedType.U4)] Int32 Version,
            ref IntPtr ppSessionInfo,
            [MarshalAs(UnmanagedType.U4)] ref Int32 pCount);

        /// <summary>
        /// Sequential layout lets Marshal.PtrToStructure read each array element field by field,
        /// and Marshal.SizeOf of this struct is the stride used to step from one element to the
        /// next.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct WTS_SESSION_INFO
        {
            public Int32 SessionID;
            [MarshalAs(UnmanagedType.LPStr)]
            public String pWinStationName;
            public WTS_CONNECTSTATE_CLASS State;
        }

        /// <summary>
        /// Values come from position, as with WTS_INFO_CLASS, so Active is 0 and Init is 9, and the
        /// order must stay as it is.
        /// </summary>
        public enum WTS_CONNECTSTATE_CLASS
        {
            Active,
            Connected,
            ConnectQuery,
            Shadow,
            Disconnected,
            Idle,
            Listen,
            Reset,
            Down,
            Init
        }

        [DllImport("Wtsapi32.dll", SetLastError = true)]
        private static extern bool WTSEnumerateProcesses(
            IntPtr hServer,
            int Reserved,
            int Version,
            out IntPtr ppProcessInfo,
            out int pCount);

        [StructLayout(LayoutKind.Sequential)]
        private struct WTS_PROCESS_INFO
        {
            // For structure definition, see http://msdn2.microsoft.com/en-us/library/aa383862.aspx
            public int SessionId;
            public int ProcessId;
            [MarshalAs(UnmanagedType.LPStr)]
            public string ProcessName;
            public IntPtr UserSid;
        }

        [DllImport("wtsapi32.dll")]
        static extern void WTSFreeMemory(IntPtr pMemory);

        /// <summary>
        /// Opens a Remote Desktop    Session Host (RD Session Host) server.
        /// </summary>
        /// <param name="Name">Server name. If this parameter is NULL, the RD Session Host server on which the  application is running is used.</param>
        /// <returns> A handle that represents the specified RD Session Host server indicates success. NULL indicates failure.</returns>
        private static IntPtr OpenServer(String Name)
        {
            IntPtr server = WTSOpenServer(Name);
            return server;
        }
        /// <summary>
        /// Closes an open Remote Desktop Session Host (RD Session Host) server handle.
        /// </summary>
        /// <param name="ServerHandle">An open server handle returned by the WTSOpenServer function </param>
        private static void CloseServer(IntPtr ServerHandle)
        {
            WTSCloseServer(ServerHandle);
        }
        /// <summary>
        /// List sessions on a terminal server
        /// </summary>
        /// <param name="ServerName">Name of the Terminal Server</param>
        public static List<TerminalSessionData> ListSessions(string ServerName)
        {
            IntPtr server = IntPtr.Zero;
            List<TerminalSessionData> ret = new List<TerminalSessionData>();
            // The handle is opened before the try block so that the finally block closes it even
            // when enumeration throws.
            server = OpenServer(ServerName);

            try
            {
                IntPtr ppSessionInfo = IntPtr.Zero;

                Int32 count = 0;
                // Reserved is 0 and Version is 1, as the native call expects. A return of 0 means
                // failure, in which case the loop is skipped and an empty list comes back.
                Int32 retval = WTSEnumerateSessions(server, 0, 1, ref ppSessionInfo, ref count);
                Int32 dataSize = Marshal.SizeOf(typeof(WTS_SESSION_INFO));
                // Addresses are computed in Int64 so that stepping works in both 32- and 64-bit
                // processes; for example, if SizeOf returns 24, the third element starts 48 bytes
                // into the buffer.
                Int64 current = ppSessionInfo.ToInt64();

                if (retval != 0)
                {
                    for (int i = 0; i < count; i++)
                    {
                        WTS_SESSION_INFO si = (WTS_SESSION_INFO)Marshal.PtrToStructure((System.IntPtr)current, typeof(WTS_SESSION_INFO));
                        current += dataSize;
                        // Each session triggers a fresh enumeration of the processes on the
                        // server, so the work grows with the number of sessions times the number
                        // of processes.
                        if (GetProcessesForSession(server, si.SessionID))
                            ret.Add(new TerminalSessionData(si.SessionID, si.State, si.pWinStationName));
                    }

                    // Freed only after the loop, because every element is marshalled out of this
                    // buffer; PtrToStructure has already copied the station names into managed
                    // strings.
                    WTSFreeMemory(ppSessionInfo);
                }
            }
            finally
            {
                // Close server
                CloseServer(server);
            }
            return ret;
        }


        /// <summary>
        /// Returns true if a process in sessionId has the fixed executable name, compared with
        /// string.Equals, which is exact and case-sensitive. It also returns true when enumeration
        /// throws, so a session whose processes cannot be read is still listed.
        /// </summary>
        private static bool GetProcessesForSession(IntPtr server, int sessionId)
        {
            try
            {
                IntPtr ppProcessInfo = IntPtr.Zero;

                int count = 0;
                // Enumerates the processes across the server, not only those of this session;
                // filtering by session happens inside the loop.
                bool retval = WTSEnumerateProcesses(server, 0, 1, out ppProcessInfo, out count);
                int dataSize = Marshal.SizeOf(typeof(WTS_PROCESS_INFO));
                Int64 current = ppProcessInfo.ToInt64();

                if (retval)
                {
                    for (int i = 0; i < count; i++)
                    {
                        WTS_PROCESS_INFO si = (WTS_PROCESS_INFO)Marshal.PtrToStructure((System.IntPtr)current, typeof(WTS_PROCESS_INFO));
                        current += dataSize;

                        // Processes from another session or with a different name are skipped, and
                        // the first match ends the search.
                        if (si.SessionId == sessionId && si.ProcessName.Equals("TeltaRexShop.exe"))
                        {
                            AppLogs.MessageLog($"Обнаружена активная RPD сессия: {sessionId}.", ELogStatus.Information, false);
                            // The buffer is freed here because the early return skips the free
                            // call after the loop.
                            WTSFreeMemory(ppProcessInfo);
                            return true;
                        }
                    }

                    WTSFreeMemory(ppProcessInfo);
                }

                return false;
            }
            catch
            {
                // Logged at information level and answered with true, so ListSessions keeps the
                // session rather than dropping it.
                AppLogs.MessageLog($"Не удалось получить список процессов RPD сессии: {sessionId}.", ELogStatus.Information, false);
                return true;
            }
               
        }
    }
}
