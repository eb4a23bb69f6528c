// Stand-in for the game server: a loopback TCP server on 127.0.0.1 and a free port that sends back
// every byte it gets, and keeps a copy of what it got.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

public class GameServer : IDisposable
{
    readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
    readonly MemoryStream received = new MemoryStream();

    public GameServer()
    {
        listener.Start();
        Task.Run(Accept);
    }

    public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

    public byte[] Received
    {
        get { lock (received) { return received.ToArray(); } }
    }

    async Task Accept()
    {
        while (true)
        {
            TcpClient client = await listener.AcceptTcpClientAsync();
            _ = Echo(client);
        }
    }

    async Task Echo(TcpClient client)
    {
        using (client)
        {
            NetworkStream stream = client.GetStream();
            byte[] buffer = new byte[8192];
            int n;
            while ((n = await stream.ReadAsync(buffer, 0, buffer.Length)) > 0)
            {
                lock (received) { received.Write(buffer, 0, n); }
                await stream.WriteAsync(buffer, 0, n);
            }
        }
    }

    public void Dispose()
    {
        listener.Stop();
    }
}
