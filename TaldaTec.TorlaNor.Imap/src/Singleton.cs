using System;
using Interop.calretro;

namespace TaldaTec.TorlaNor.Imap
{
    //Lazy initiation:  The Nested class is referenced for the first time when someone ...
    //calls the Instance property
    public sealed class Singleton
    {
        /// <summary>
        /// Private so Nested holds the only instance.
        /// </summary>
        private Singleton()
        {
        }

        public static Singleton Instance
        {
            get
            {
                return Nested.instance;
            }
        }

        public static wodImapServerComClass Server
        {
            get
            {
                // Reading Server also runs Nested's type initializer, so it creates the Singleton
                // too; the CLR runs that initializer once, so every caller gets the same COM
                // object.
                return Nested.m_wodImapServer;
            }
        }

        private class Nested
        {
            // Explicit static constructor to tell C# compiler
            // not to mark type as beforefieldinit
            static Nested()
            {
                // This runs after the instance field initializer, on the first access to either
                // property.
                m_wodImapServer = new wodImapServerComClass();
            }

            internal static readonly Singleton instance = new Singleton();
            internal static wodImapServerComClass m_wodImapServer;
        }
    }
}
