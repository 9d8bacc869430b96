/*
 * Keeps a set of 32-bit IP numbers, each reduced by one fixed mask, and answers whether a given
 * number matches one of them under that mask. Add only appends and marks the list unsorted;
 * IsInRange sorts on its first call after a change and then binary-searches, so a batch of adds
 * costs one sort.
 */
using System;
using System.Collections;
using System.Text;

namespace TaldaTec.TorlaNor.Config
{
    internal class TorlaNorIPArrayList
    {
        private bool isSorted;
        private ArrayList ipNumList = new ArrayList();
        private uint ipmask;

        public TorlaNorIPArrayList(uint mask)
        {
            ipmask = mask;
        }

        public void Add(uint IPNum)
        {
            isSorted = false;
            // Storing masked values makes a match mean agreement on the mask's set bits: with mask
            // 0xFFFFFF00, 0x0A000105 is stored as 0x0A000100.
            ipNumList.Add(IPNum & ipmask);
        }

        public bool IsInRange(uint IPNum)
        {
            bool bFound = false;
            // An empty list answers false without sorting.
            if (ipNumList.Count > 0)
            {
                if (!isSorted)
                {
                    ipNumList.Sort();
                    isSorted = true;
                }

                // The probe gets the same mask, so 0x0A0001FF also becomes 0x0A000100 and matches.
                IPNum &= ipmask;

                // BinarySearch needs the ascending order set up just above.
                if (ipNumList.BinarySearch(IPNum) >= 0)
                {
                    bFound = true;
                }
            }

            return bFound;
        }

        public void Clear()
        {
            ipNumList.Clear();
            isSorted = false;
        }
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();

            foreach (uint ip in ipNumList)
            {

                if (builder.Length > 0)
                {
                    // Entries are joined by CRLF, with none before the first or after the last.
                    builder.Append("\r\n");
                }

                //byte3
                builder.Append((((int)ip & 0xff000000) >> 24)).Append('.');
                //byte2
                builder.Append((((int)ip & 0x00ff0000)) >> 16).Append('.');
                //byte1
                builder.Append((((int)ip & 0x0000ff00)) >> 8).Append('.');
                //byte0
                builder.Append((int)ip & 0x000000ff);
            }

            return builder.ToString();
        }
        /// <summary>
        /// Gets the mask.
        /// </summary>
        /// <value>The mask.</value>
        public uint Mask
        {
            get
            {
                return ipmask;
            }
        }
    }
}
