using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace Zenrolia.Tests
{
    /// <summary>
    /// Starts the stand-in services (stubs/Services, built: ARES and the e-filing gateway) when nothing
    /// listens on localhost:44380, and stops them again after the tests.
    /// </summary>
    public sealed class ServicesStandIn : IDisposable
    {
        private readonly Process m_process;

        public ServicesStandIn()
        {
            if (Listening()) return;
            string dll = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                "../../../../../stubs/Services/bin/Debug/net10.0/Services.dll"));
            m_process = Process.Start(new ProcessStartInfo("dotnet", "\"" + dll + "\"") { UseShellExecute = false });
            for (int i = 0; i < 150 && !Listening(); i++) Thread.Sleep(100);
        }

        private static bool Listening()
        {
            try { using (new TcpClient("localhost", 44380)) return true; }
            catch (SocketException) { return false; }
        }

        public void Dispose()
        {
            if (m_process != null) { m_process.Kill(); m_process.Dispose(); }
        }
    }
}
