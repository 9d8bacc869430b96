/*
 * Hands out the single TorlaNorLogManager instance to callers in other application domains through
 * a remotable wrapper.
 */
using System;

namespace TaldaTec.TorlaNor.Logging
{
    public class TorlaNorLogManagerWrapper : MarshalByRefObject
    {
        public TorlaNorLogManager GetSingletonLogManager()
        {
            return TorlaNorLogManager.Instance;
        }

        /// <summary>
        /// Returning null gives the remoted wrapper no lease expiry, so it stays reachable for as
        /// long as its domain lives.
        /// </summary>
        public override object InitializeLifetimeService() 
        { 
            return null; 
        } 
    }
}
