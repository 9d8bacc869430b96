/*
 * Wraps the COM SMTP server coclass with the given Guid. ComImport together with extern
 * InternalCall members makes the runtime forward Start, Stop, About and QueryDNS to the COM object
 * by DispId. ComSourceInterfaces names _IwodSmtpServerComEvents as its event source, and the
 * optional ID argument of QueryDNS is marshaled as a VARIANT.
 */
namespace AllaTia;

using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[ComImport]
[ClassInterface(ClassInterfaceType.None)]
[TypeLibType(TypeLibTypeFlags.FCanCreate)]
[Guid("7088A18E-8903-4E92-B4E0-39B9C3A1BE4B")]
[ComSourceInterfaces("AllaTia._IwodSmtpServerComEvents\0\0")]
[DefaultMember("Activated")]
public class wodSmtpServerComClass : IwodSmtpServerCom, wodSmtpServerCom, _IwodSmtpServerComEvents_Event {
	
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(10)]
	public virtual extern void Start();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(11)]
	public virtual extern void Stop();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(-552)]
	public virtual extern void About();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(17)]
	public virtual extern void QueryDNS(DnsQueryTypes Type, [MarshalAs(UnmanagedType.BStr)] string Address, short Timeout, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ID);

}
