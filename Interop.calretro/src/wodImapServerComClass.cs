/*
 * Declares the creatable COM class for the server. Its extern members forward to the native
 * object, and ComSourceInterfaces names the event interface it raises events through.
 */
namespace Interop.calretro
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("ac11c3cf-20d4-47e2-8488-081cbce19d44"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), DefaultMember("Activated"), ComSourceInterfaces(typeof(_IwodImapServerComEvents))]
    public class wodImapServerComClass : IwodImapServerCom, wodImapServerCom, _IwodImapServerComEvents_Event
    {
        // Methods
        [DispId(-552), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void About();

        /// <summary>
        /// Start and Stop are dispatched by DispIds 10 and 11; being extern with InternalCall, they
        /// are routed by the runtime to the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        public virtual extern void Start();

        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Stop();
    }
}
