/*
 * Holds the state of one SMTP connection: its recipients split into internal and external lists,
 * plus whether the source IP is trusted and whether the connection authenticated.
 */
using System;
using System.Collections.Generic;

namespace TaldaTec.TorlaNor.SMTP
{
    public class TorlaNorSMTPSessionVariables
    {
        List<String> m_internalRecipientList = new List<string>();
        List<String> m_externalRecipientList = new List<string>();
        bool isTrustedSourceIP;
        bool isSMTPAuthenticatedConnection;

        public TorlaNorSMTPSessionVariables()
        {

        }

        /// <summary>
        /// Copies the list references, not their contents, so both instances share the same two
        /// lists, and ResetRecipientLists on either one clears both.
        /// </summary>
        public TorlaNorSMTPSessionVariables(TorlaNorSMTPSessionVariables copy)
        {
            this.m_internalRecipientList = copy.m_internalRecipientList;
            this.m_externalRecipientList = copy.m_externalRecipientList;
            this.isTrustedSourceIP = copy.isTrustedSourceIP;
            this.isSMTPAuthenticatedConnection = copy.isSMTPAuthenticatedConnection;
        }

        /// <summary>
        /// Empties the existing lists in place, so anyone holding these list objects sees them
        /// cleared.
        /// </summary>
        public void ResetRecipientLists()
        {
            m_internalRecipientList.Clear();
            m_externalRecipientList.Clear();
        }

        public List<String> InternalRecipientList
        {
            get { return m_internalRecipientList; }
        }
        public List<String> ExternalRecipientList
        {
            get { return m_externalRecipientList; }
        }

        public bool IsTrustedSourceIP
        {
            get { return isTrustedSourceIP; }
            set { isTrustedSourceIP = value; }
        }

        public bool IsSMTPAuthenticatedConnection
        {
            get { return isSMTPAuthenticatedConnection; }
            set { isSMTPAuthenticatedConnection = value; }
        }
    }
}
