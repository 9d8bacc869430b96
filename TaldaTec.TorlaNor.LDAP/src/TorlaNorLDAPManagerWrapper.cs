/*
 * Hands the shared TorlaNorLDAPManager instance to remoting callers through a by-reference proxy
 * whose lease, being null, never expires.
 */
using System;

namespace TaldaTec.TorlaNor.LDAP
{
    public class TorlaNorLDAPManagerWrapper : MarshalByRefObject
    {
        public TorlaNorLDAPManager GetSingletonLDAPManager()
        {
            return TorlaNorLDAPManager.Instance;
        }

        public override Object InitializeLifetimeService()
        {
            //Makes this proxy long lived
            return (null);
        }
    }
}
