using System;
using System.Runtime.InteropServices;

namespace TaldaTec.TorlaNor.LDAP
{
	/// <summary>
	/// Exception raised when a web admin import fails.
	/// </summary>
	[Guid("556d1fb9-de1b-4c0a-9c55-e2a234de9d96"),
	ClassInterface(ClassInterfaceType.None),
	ComVisible(false)]
	public class WebAdmin_Import_Exception : Exception
	{
		string	_Message = null;

		public WebAdmin_Import_Exception(string _MessageIn)
		{
			_Message = _MessageIn;
		}
		
		[DispId(1)]
		public override string Message
		{
			get
			{
				// Overridden because the constructor never passes its text to the base Exception;
				// a null argument gives a null Message.
				return _Message;
			}
		}


	}
}
