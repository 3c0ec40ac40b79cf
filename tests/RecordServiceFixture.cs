using System;
using System.Diagnostics;
using System.Net.Sockets;
using System.Threading;

namespace Zalvotia.Ics.MixingPlant.Tests
{
    /// <summary>
    /// Starts the record service stand-in, built beside the tests, as a child process and waits until
    /// its port takes connections; stops it when the tests are done.
    /// </summary>
    public sealed class RecordServiceFixture : IDisposable
    {
        private readonly Process _service;

        public RecordServiceFixture()
        {
            var start = new ProcessStartInfo("dotnet", "RecordService.dll")
            {
                WorkingDirectory = AppContext.BaseDirectory,
                RedirectStandardOutput = true
            };
            _service = Process.Start(start);
            _service.BeginOutputReadLine();
            var deadline = DateTime.UtcNow.AddSeconds(60);
            while (true)
            {
                try
                {
                    using (new TcpClient("localhost", 44331))
                    {
                        return;
                    }
                }
                catch (SocketException) when (!_service.HasExited && DateTime.UtcNow < deadline)
                {
                    Thread.Sleep(200);
                }
            }
        }

        public void Dispose()
        {
            _service.Kill(true);
            _service.WaitForExit();
        }
    }
}
