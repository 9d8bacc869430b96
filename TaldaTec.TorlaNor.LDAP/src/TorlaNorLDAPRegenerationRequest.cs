/*
 * Marks which address book levels to regenerate and lists their domains; serializable, so it
 * travels by value.
 */
using System;
using System.Collections.Generic;

namespace TaldaTec.TorlaNor.LDAP
{
    [Serializable]
    public class TorlaNorLDAPRegenerationRequest
    {
        public bool regenGlobalAddressBook;
        public bool regenDomainLevelAddressBook;
        public bool regenPersonalAddressBook;
        /// <summary>
        /// Both collections start empty rather than null.
        /// </summary>
        public List<String> globalAddressBookDomainList = new List<string>();
        public Dictionary<string, List<string>> personalAddressBookDomainList = new Dictionary<string, List<string>>();
    }
}
