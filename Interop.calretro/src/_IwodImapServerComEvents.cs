/*
 * Declares the dispatch-only event interface through which the COM server raises its IMAP events.
 * Each member is bound by its DispId, not by its position. The user, folder and message arrive as
 * COM interface references. Members that take ImapActions by reference let the handler pass a
 * value back to the server when the call returns. The 18 members use DispIds 1 through 18, each
 * once, and the coclass names this interface as its event source.
 */
namespace Interop.calretro
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// InterfaceIsIDispatch means every call arrives through IDispatch::Invoke, so the GUID and
    /// each DispId must match the server's type library. Renaming or reordering members is
    /// harmless; changing a number is not.
    /// </summary>
    [ComImport, Guid("7fca89ee-3680-4b1b-a293-491684d9445e"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IwodImapServerComEvents
    {
        /// <summary>
        /// DispId 3. Username and Password arrive as BSTRs marshaled to .NET strings, and whatever
        /// value the handler leaves in Action is copied back to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)]
        void Connected([MarshalAs(UnmanagedType.Interface)] ImapUser User, [MarshalAs(UnmanagedType.BStr)] string Username, [MarshalAs(UnmanagedType.BStr)] string Password, ref ImapActions Action);
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Connecting([MarshalAs(UnmanagedType.Interface)] ImapUser User, ref ImapActions Action);
        /// <summary>
        /// Carries the source Folder and the Destination folder alongside the Message, with Action
        /// by reference as in the other operation events.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(14)]
        void CopyMessage([MarshalAs(UnmanagedType.Interface)] ImapUser User, [MarshalAs(UnmanagedType.Interface)] ImapFolder Folder, [MarshalAs(UnmanagedType.Interface)] ImapMessage Message, [MarshalAs(UnmanagedType.Interface)] ImapFolder Destination, ref ImapActions Action);
        [DispId(8), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void CreateFolder([MarshalAs(UnmanagedType.Interface)] ImapUser User, [MarshalAs(UnmanagedType.Interface)] ImapFolder ParentFolder, [MarshalAs(UnmanagedType.BStr)] string Name, ref ImapActions Action);
        /// <summary>
        /// 0x12 is DispId 18, written in hexadecimal like 0x10 (16) and 0x11 (17) below; the
        /// member's position in the list plays no part.
        /// </summary>
        [DispId(0x12), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void CreateMessage([MarshalAs(UnmanagedType.Interface)] ImapUser User, [MarshalAs(UnmanagedType.Interface)] ImapFolder Folder, [MarshalAs(UnmanagedType.Interface)] ImapMessage Message, ref ImapActions Action);
        [DispId(9), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DeleteFolder([MarshalAs(UnmanagedType.Interface)] ImapUser User, [MarshalAs(UnmanagedType.Interface)] ImapFolder ParentFolder, [MarshalAs(UnmanagedType.Interface)] ImapFolder Folder, ref ImapActions Action);
        [DispId(0x10), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DeleteMessage([MarshalAs(UnmanagedType.Interface)] ImapUser User, [MarshalAs(UnmanagedType.Interface)] ImapFolder Folder, [MarshalAs(UnmanagedType.Interface)] ImapMessage Message, ref ImapActions Action);
        /// <summary>
        /// Takes no ImapActions, so a handler has no by-reference value to return for this event.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Disconnected([MarshalAs(UnmanagedType.Interface)] ImapUser User);
        /// <summary>
        /// NewFlags and OldFlags are both passed by value, so the handler can compare them, but
        /// nothing it assigns reaches the caller.
        /// </summary>
        [DispId(13), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void FlagChange([MarshalAs(UnmanagedType.Interface)] ImapUser User, [MarshalAs(UnmanagedType.Interface)] ImapFolder Folder, [MarshalAs(UnmanagedType.Interface)] ImapMessage Message, ImapMessageFlags NewFlags, ImapMessageFlags OldFlags);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6)]
        void ListFolders([MarshalAs(UnmanagedType.Interface)] ImapUser User, [MarshalAs(UnmanagedType.Interface)] ImapFolder ParentFolder);
        [DispId(11), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ListMessages([MarshalAs(UnmanagedType.Interface)] ImapUser User, [MarshalAs(UnmanagedType.Interface)] ImapFolder Folder);
        /// <summary>
        /// The widest signature: source ParentFolder and Folder, target DestinationFolder and
        /// DestinationName, then Action by reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(10)]
        void MoveFolder([MarshalAs(UnmanagedType.Interface)] ImapUser User, [MarshalAs(UnmanagedType.Interface)] ImapFolder ParentFolder, [MarshalAs(UnmanagedType.Interface)] ImapFolder Folder, [MarshalAs(UnmanagedType.Interface)] ImapFolder DestinationFolder, [MarshalAs(UnmanagedType.BStr)] string DestinationName, ref ImapActions Action);
        [DispId(15), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void MoveMessage([MarshalAs(UnmanagedType.Interface)] ImapUser User, [MarshalAs(UnmanagedType.Interface)] ImapFolder Folder, [MarshalAs(UnmanagedType.Interface)] ImapMessage Message, [MarshalAs(UnmanagedType.Interface)] ImapFolder Destination, ref ImapActions Action);
        [DispId(12), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ReadMessage([MarshalAs(UnmanagedType.Interface)] ImapUser User, [MarshalAs(UnmanagedType.Interface)] ImapFolder Folder, [MarshalAs(UnmanagedType.Interface)] ImapMessage Message);
        /// <summary>
        /// Like FlagChange, it reports a transition as a new and old pair of ImapUserStates, both
        /// passed by value.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void StateChange([MarshalAs(UnmanagedType.Interface)] ImapUser User, ImapUserStates NewState, ImapUserStates OldState);
        [DispId(7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SubscribeFolder([MarshalAs(UnmanagedType.Interface)] ImapUser User, [MarshalAs(UnmanagedType.Interface)] ImapFolder Folder);
        /// <summary>
        /// Command is passed by reference but marked [In], so the marshaler copies the string in to
        /// the handler and does not marshal a reassigned string back.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Command([MarshalAs(UnmanagedType.Interface)] ImapUser User, [MarshalAs(UnmanagedType.BStr), In] ref string Command);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x11)]
        void WriteMessage([MarshalAs(UnmanagedType.Interface)] ImapUser User, [MarshalAs(UnmanagedType.Interface)] ImapFolder Folder, [MarshalAs(UnmanagedType.Interface)] ImapMessage Message, ref ImapActions Action);
    }
}
