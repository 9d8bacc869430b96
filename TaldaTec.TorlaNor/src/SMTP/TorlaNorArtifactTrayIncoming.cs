/*
 * Inbound form of the artifact tray that also records the receiving user, who, like the mail and
 * inspection info, is required and fixed at construction.
 */
using System;

using TaldaTec.TorlaNor.Config;

namespace TaldaTec.TorlaNor.SMTP {
    public class TorlaNorArtifactTrayIncoming : TorlaNorArtifactTray {
        private TorlaNorUser m_recipient;

        public TorlaNorArtifactTrayIncoming(TorlaNorMailBase artifact, TorlaNorIndependentInspectionInfo independentInfo, TorlaNorUser recipient) 
            : base(artifact, independentInfo) {
            
            if (recipient == null) throw new ArgumentNullException("The recipient parameter cannot be null");

            m_recipient = recipient;
        }

        public TorlaNorUser Recipient {
            get { return m_recipient; }
        }
    }
}
