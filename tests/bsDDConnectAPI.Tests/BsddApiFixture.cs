using BsddApi;
using System;
using System.Net;
using System.Net.Sockets;

namespace RaldaDor.bsDDConnectAPI.Tests
{
    /// <summary>
    /// Starts the bsDD web API stand-in (stubs/BsddApi) on a free 127.0.0.1 port and points the library at it.
    /// </summary>
    public sealed class BsddApiFixture : IDisposable
    {
        private readonly HttpListener _listener;

        public BsddApiFixture()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var address = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/";
            probe.Stop();
            _listener = BsddApiStub.Start(address);
            // The library's requests go to this address.
            Environment.SetEnvironmentVariable("BSDD_API_URL", address);
        }

        public void Dispose() => _listener.Stop();
    }
}
