using System.Net;
using System.Net.Sockets;

/// <summary>
/// Ports on 127.0.0.1 for the servers the tests start: a free one, and whether one answers.
/// </summary>
internal static class Loopback
{
    public static int FreePort()
    {
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return port;
    }

    public static bool IsListening(int port)
    {
        try
        {
            using (TcpClient client = new TcpClient())
            {
                client.Connect(IPAddress.Loopback, port);
                return true;
            }
        }
        catch (SocketException)
        {
            return false;
        }
    }
}
