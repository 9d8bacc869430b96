/*
 * Hands remote callers a proxy to the TorlaNorConfigManager singleton, and its null lease keeps
 * both this wrapper and that proxy alive indefinitely.
 */
using System;

namespace TaldaTec.TorlaNor.Config
{
    /// <summary>
    /// A class that is marshalled so the TorlaNorConfigManager object can be cached in
    /// the AppDomain of the external calling application (MMCDLL)
    /// </summary>
    public class TorlaNorConfigManagerWrapper : MarshalByRefObject
    {
        public TorlaNorConfigManager GetSingletonConfigManager()
        {
            return TorlaNorConfigManager.Instance;
        }

        #region serialization
        public override object InitializeLifetimeService()
        {
            return null;
        }
        #endregion
    }
}
