/*
 * Carries one mail through inspection together with the results gathered for it. The mail and its
 * inspection info are required at construction, throwing ArgumentNullException when either is
 * null, and cannot be replaced afterwards. Stages can read and set the
 * DoNotContinueWithOtherStages flag and attach any object of their own through Tag.
 */
using System;

using TaldaTec.TorlaNor.Config;

namespace TaldaTec.TorlaNor.SMTP {
    public class TorlaNorArtifactTray {
        private TorlaNorMailBase m_artifact;
        private TorlaNorIndependentInspectionInfo m_independentInfo;

        /// <summary>
        /// Starts false, as a bool field's default, so it reads as unset until some code assigns
        /// it.
        /// </summary>
        private bool m_doNotContinueWithOtherStages;
        private Object m_tag;

        public TorlaNorArtifactTray(TorlaNorMailBase artifact, TorlaNorIndependentInspectionInfo independentInfo) {
            if (artifact == null) throw new ArgumentNullException("Artifact parameter cannot be null");
            if (independentInfo == null) throw new ArgumentNullException("IndependentInfo parameter cannot be null");

            m_artifact = artifact;
            m_independentInfo = independentInfo;
        }

        public TorlaNorMailBase Artifact {
            get { return m_artifact; }
        }

        public TorlaNorIndependentInspectionInfo IndependentInfo {
            get { return m_independentInfo; }
        }

        public bool DoNotContinueWithOtherStages {
            get { return m_doNotContinueWithOtherStages; }
            set { m_doNotContinueWithOtherStages = value; }
        }

        public Object Tag {
            get { return m_tag; }
            set { m_tag = value; }
        }
    }
}
