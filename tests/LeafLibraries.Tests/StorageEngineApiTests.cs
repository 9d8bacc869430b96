using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using StorageEngineApi;
using Xunit;

public class StorageEngineApiTests
{
    /// <summary>Answers each connection on a loopback port with the next reply and records the request line.</summary>
    private static TcpListener Serve(Queue<string> replies, List<string> requests)
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        new Thread(() =>
        {
            while (replies.Count > 0)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    NetworkStream stream = client.GetStream();
                    requests.Add(new StreamReader(stream).ReadLine());
                    byte[] reply = Encoding.ASCII.GetBytes(replies.Dequeue());
                    stream.Write(reply, 0, reply.Length);
                }
            }
            listener.Stop();
        }) { IsBackground = true }.Start();
        return listener;
    }

    [Fact]
    public void CallGoesToTheEnginePortAndReturnsTheBody()
    {
        Queue<string> replies = new Queue<string>(new[]
        {
            "HTTP/1.0 200 OK\r\n\r\nok",
            "HTTP/1.0 200 OK\r\nContent-Type: text/plain\r\n\r\n7",
            "HTTP/1.0 404 No such account\r\nServer: test\r\n\r\n",
        });
        List<string> requests = new List<string>();
        int port = ((IPEndPoint)Serve(replies, requests).LocalEndpoint).Port;
        Api api = new Api();

        api.Init(port, "127.0.0.1", Path.GetTempPath(), Path.GetTempPath());
        Assert.Equal(port, api.GetWhichSEPort("user@example.test"));
        Assert.Equal("7", api.Call("getfolderscount", "user@example.test", "mail"));
        Assert.Equal("GET /getfolderscount/user@example.test/mail HTTP/1.0 ", requests[1]);

        StorageEngineException e = Assert.Throws<StorageEngineException>(() => api.Call("inituser", "nobody@example.test"));
        Assert.Equal("No such account", e.Message);
    }
}
