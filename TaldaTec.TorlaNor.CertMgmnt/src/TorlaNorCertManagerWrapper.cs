using System;
using TaldaTec.TorlaNor.CertMgmnt;

namespace TaldaTec.TorlaNor.CertMgmnt
{
    // .NET Remoting MarshalByRefObject wrapper around TorlaNorCertManager to allow 
    // certificate management
    public class TorlaNorCertManagerWrapper : MarshalByRefObject
    {
        /// <summary>
        /// Every wrapper instance hands back the same singleton, so all clients share one manager.
        /// </summary>
        public TorlaNorCertManager GetSingletonConfigManager()
        {
            return TorlaNorCertManager.Instance;
        }

        /// <summary>
        /// Overrides the default LifeTime to Infinite.
        /// </summary>
        public override Object InitializeLifetimeService()
        {
            // A null lease keeps the remoted wrapper alive indefinitely instead of expiring after
            // idle time.
            return null;
        }
    }
}
