using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using TorlaNor5PreInstallation;
using Xunit;

namespace Tools.Tests
{
    public class PreInstallationTests
    {
        static object Field(object form, string name)
        {
            return typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        [Fact]
        public void PortCheckShowsATakenPortAsUsed()
        {
            Machine.Display();
            var listener = new TcpListener(IPAddress.Loopback, 8383);
            listener.Start();
            try
            {
                using (var form = new Form1())
                {
                    typeof(Form1).GetMethod("check", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);

                    Assert.Equal("(Used)", ((Label)Field(form, "lblWebmail")).Text);
                    Assert.Equal(System.Drawing.Color.Red, ((Label)Field(form, "lblWebmail")).ForeColor);
                    Assert.False((bool)Field(form, "m_canCloseApp"));
                }
            }
            finally
            {
                listener.Stop();
            }
        }
    }
}
