// Stand-in for the WeOnlyDo wodSmtpServer COM component (outside code): its DNS look-ups (QueryDNS
// and the relay's MX search), a small DNS client over UDP asking the servers set in DNSServer, or
// the system's (/etc/resolv.conf, else the network interfaces' DNS addresses).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;

namespace AllaTia
{
    internal class DnsClient
    {
        private readonly List<IPEndPoint> m_servers = new List<IPEndPoint>();

        internal DnsClient(string servers)
        {
            if (!String.IsNullOrEmpty(servers))
            {
                foreach (string server in servers.Split(new char[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    m_servers.Add(ParseServer(server));
                }
                return;
            }
            if (File.Exists("/etc/resolv.conf"))
            {
                foreach (string line in File.ReadAllLines("/etc/resolv.conf"))
                {
                    string[] fields = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    IPAddress address;
                    if (fields.Length >= 2 && fields[0] == "nameserver" && IPAddress.TryParse(fields[1], out address))
                    {
                        m_servers.Add(new IPEndPoint(address, 53));
                    }
                }
            }
            if (m_servers.Count == 0)
            {
                foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
                {
                    foreach (IPAddress address in nic.GetIPProperties().DnsAddresses)
                    {
                        m_servers.Add(new IPEndPoint(address, 53));
                    }
                }
            }
        }

        /// <summary>"ip", "ip:port" or "[ipv6]:port".</summary>
        private static IPEndPoint ParseServer(string server)
        {
            IPAddress address;
            if (IPAddress.TryParse(server, out address)) return new IPEndPoint(address, 53);
            int colon = server.LastIndexOf(':');
            return new IPEndPoint(IPAddress.Parse(server.Substring(0, colon).Trim('[', ']')), int.Parse(server.Substring(colon + 1)));
        }

        /// <summary>
        /// The answers for the name: MX host names ordered by preference, or IPv4 addresses. An empty
        /// list when the name has none; an exception when no server answered.
        /// </summary>
        internal List<string> Query(string name, DnsQueryTypes type, int timeoutSeconds)
        {
            if (m_servers.Count == 0) throw new InvalidOperationException("No DNS server known");
            Exception lastError = null;
            foreach (IPEndPoint server in m_servers)
            {
                try
                {
                    return Ask(server, name.TrimEnd('.'), (ushort)type, timeoutSeconds);
                }
                catch (SocketException ex)
                {
                    lastError = ex;
                }
                catch (IOException ex)
                {
                    lastError = ex;
                }
            }
            throw new IOException("DNS query for " + name + " failed: " + lastError.Message, lastError);
        }

        private static List<string> Ask(IPEndPoint server, string name, ushort type, int timeoutSeconds)
        {
            ushort id = (ushort)new Random().Next(0, 65536);
            MemoryStream query = new MemoryStream();
            WriteUInt16(query, id);
            WriteUInt16(query, 0x0100); // standard query, recursion desired
            WriteUInt16(query, 1);
            WriteUInt16(query, 0);
            WriteUInt16(query, 0);
            WriteUInt16(query, 0);
            foreach (string label in name.Split('.'))
            {
                byte[] bytes = Encoding.ASCII.GetBytes(label);
                query.WriteByte((byte)bytes.Length);
                query.Write(bytes, 0, bytes.Length);
            }
            query.WriteByte(0);
            WriteUInt16(query, type);
            WriteUInt16(query, 1); // IN

            using (UdpClient udp = new UdpClient(server.AddressFamily))
            {
                udp.Client.ReceiveTimeout = timeoutSeconds * 1000;
                byte[] packet = query.ToArray();
                udp.Send(packet, packet.Length, server);
                while (true)
                {
                    IPEndPoint from = null;
                    byte[] answer = udp.Receive(ref from);
                    if (answer.Length < 12 || ReadUInt16(answer, 0) != id) continue;
                    return Parse(answer, type);
                }
            }
        }

        private static List<string> Parse(byte[] packet, ushort type)
        {
            int rcode = packet[3] & 0x0F;
            if (rcode == 3) return new List<string>(); // no such name
            if (rcode != 0) throw new IOException("DNS server answered with error code " + rcode);
            int questions = ReadUInt16(packet, 4);
            int answers = ReadUInt16(packet, 6);
            int offset = 12;
            for (int i = 0; i < questions; i++)
            {
                ReadName(packet, ref offset);
                offset += 4;
            }
            List<KeyValuePair<int, string>> found = new List<KeyValuePair<int, string>>();
            for (int i = 0; i < answers; i++)
            {
                ReadName(packet, ref offset);
                ushort recordType = ReadUInt16(packet, offset);
                int length = ReadUInt16(packet, offset + 8);
                int data = offset + 10;
                offset = data + length;
                if (recordType != type) continue;
                if (type == (ushort)DnsQueryTypes.DnsMX)
                {
                    int at = data + 2;
                    found.Add(new KeyValuePair<int, string>(ReadUInt16(packet, data), ReadName(packet, ref at)));
                }
                else if (type == (ushort)DnsQueryTypes.DnsA && length == 4)
                {
                    found.Add(new KeyValuePair<int, string>(0, new IPAddress(new byte[] { packet[data], packet[data + 1], packet[data + 2], packet[data + 3] }).ToString()));
                }
            }
            return found.OrderBy(f => f.Key).Select(f => f.Value).ToList();
        }

        private static string ReadName(byte[] packet, ref int offset)
        {
            List<string> labels = new List<string>();
            int position = offset;
            bool jumped = false;
            for (int hops = 0; hops < 64; hops++)
            {
                int length = packet[position];
                if (length == 0)
                {
                    if (!jumped) offset = position + 1;
                    return String.Join(".", labels.ToArray());
                }
                if ((length & 0xC0) == 0xC0)
                {
                    if (!jumped) offset = position + 2;
                    jumped = true;
                    position = ((length & 0x3F) << 8) | packet[position + 1];
                    continue;
                }
                labels.Add(Encoding.ASCII.GetString(packet, position + 1, length));
                position += length + 1;
            }
            throw new IOException("Malformed DNS name");
        }

        private static void WriteUInt16(Stream stream, ushort value)
        {
            stream.WriteByte((byte)(value >> 8));
            stream.WriteByte((byte)value);
        }

        private static ushort ReadUInt16(byte[] packet, int offset)
        {
            return (ushort)((packet[offset] << 8) | packet[offset + 1]);
        }
    }
}
