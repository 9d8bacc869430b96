/*
 * Outbound form of the artifact tray that records the sending user; unlike the inbound recipient,
 * the sender is not checked and may be null.
 */
using TaldaTec.TorlaNor.Config;

namespace TaldaTec.TorlaNor.SMTP {
    public class TorlaNorArtifactTrayOutgoing : TorlaNorArtifactTray {
        private TorlaNorUser m_sender;

        public TorlaNorArtifactTrayOutgoing(TorlaNorMailBase artifact, TorlaNorIndependentInspectionInfo independentInfo, TorlaNorUser sender)
            : base(artifact, independentInfo) {
            
            m_sender = sender;
        }

        public TorlaNorUser Sender {
            get { return m_sender; }
        }
    }
}
