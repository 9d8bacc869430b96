/*
 * Exposes two address book import calls to COM clients through IDispatch, so late-bound callers
 * reach them by dispatch id.
 */
using System;
using System.Runtime.InteropServices;

namespace TaldaTec.TorlaNor.LDAP
{
    [Guid("3e174821-b322-417d-b531-99b76f19a8db")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ITorlaNorImportAddressBook
    {
        /// <summary>
        /// Differs from id 2 only by also taking a status-writing delegate.
        /// </summary>
        [DispId(1)]
        string ImportAddressBookWeb(string FullPathFile, bool IsPerson, string Node, TorlaNorImportAddressBook.WriteStatusDelegate ws);

        [DispId(2)]
        string ImportAddressBook(string FullPathFile, bool IsPerson, string Node);
    }
}
