using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

namespace TaldaTec.TorlaNor.Config
{
    /// <summary>
    /// The list of trusted IP addresses of the "Security Trusted IP" setting. An entry is a single
    /// address, a subnet (10.8.1.2/24) or a range given to AddRange (10.8.0.24-10.8.0.27).
    /// Addresses and subnets are kept in one TorlaNorIPArrayList per mask; ranges as bounds.
    /// </summary>
    [Serializable()]
    public class TorlaNorIPRange : MarshalByRefObject
    {
        private List<string> m_trustedIPs = new List<string>();
        private Dictionary<uint, TorlaNorIPArrayList> m_masked = new Dictionary<uint, TorlaNorIPArrayList>();
        private List<uint[]> m_ranges = new List<uint[]>();

        /// <summary>
        /// The entries as they were added; ranges as "from-to".
        /// </summary>
        public List<string> TrustedIPs
        {
            get { return m_trustedIPs; }
        }

        /// <summary>
        /// Adds an address or a subnet in the "address/bits" notation. A bad entry throws.
        /// </summary>
        public void Add(string ip)
        {
            uint mask = 0xFFFFFFFF;
            string address = ip;
            int slash = ip.IndexOf('/');
            if (slash >= 0)
            {
                int bits = int.Parse(ip.Substring(slash + 1));
                if (bits < 0 || bits > 32)
                {
                    throw new FormatException("Invalid subnet: " + ip);
                }
                mask = bits == 0 ? 0 : 0xFFFFFFFF << (32 - bits);
                address = ip.Substring(0, slash);
            }

            uint num = ToNumber(address);
            TorlaNorIPArrayList list;
            if (!m_masked.TryGetValue(mask, out list))
            {
                list = new TorlaNorIPArrayList(mask);
                m_masked.Add(mask, list);
            }
            list.Add(num);
            m_trustedIPs.Add(ip);
        }

        /// <summary>
        /// Adds the addresses from "from" to "to", both included. Bad bounds throw.
        /// </summary>
        public void AddRange(string from, string to)
        {
            uint low = ToNumber(from);
            uint high = ToNumber(to);
            m_ranges.Add(new uint[] { Math.Min(low, high), Math.Max(low, high) });
            m_trustedIPs.Add(from + "-" + to);
        }

        public void Clear()
        {
            m_trustedIPs.Clear();
            m_masked.Clear();
            m_ranges.Clear();
        }

        /// <summary>
        /// True when the address is one of the addresses, subnets or ranges added. A string that
        /// is no IP address throws; an IPv6 address that is no mapped IPv4 address is not in range.
        /// </summary>
        public bool IsInRange(string ip)
        {
            IPAddress address = IPAddress.Parse(ip);
            if (address.AddressFamily != AddressFamily.InterNetwork)
            {
                if (!address.IsIPv4MappedToIPv6)
                {
                    return false;
                }
                address = address.MapToIPv4();
            }

            uint num = ToNumber(address);
            foreach (TorlaNorIPArrayList list in m_masked.Values)
            {
                if (list.IsInRange(num))
                {
                    return true;
                }
            }
            foreach (uint[] range in m_ranges)
            {
                if (num >= range[0] && num <= range[1])
                {
                    return true;
                }
            }
            return false;
        }

        public override string ToString()
        {
            return string.Join(", ", m_trustedIPs.ToArray());
        }

        private static uint ToNumber(string ip)
        {
            IPAddress address = IPAddress.Parse(ip);
            if (address.AddressFamily != AddressFamily.InterNetwork)
            {
                throw new FormatException("Not an IPv4 address: " + ip);
            }
            return ToNumber(address);
        }

        private static uint ToNumber(IPAddress address)
        {
            byte[] b = address.GetAddressBytes();
            return ((uint)b[0] << 24) | ((uint)b[1] << 16) | ((uint)b[2] << 8) | b[3];
        }
    }
}
