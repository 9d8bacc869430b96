/*
 * Defines two data holders hidden from COM: a key whose instances are equal when their three
 * strings match, so it can serve in hash-based collections, and an error record of four settable
 * string properties.
 */
using System ;
using System.Runtime.InteropServices ;

namespace TaldaTec.TorlaNor.LDAP
{
	[ClassInterface(ClassInterfaceType.None),
   ComVisible(false), Guid("d69bd50a-3451-406c-b5aa-f134a9559713")]
	 public class EmailNameKey
	{
		public string Email ;
		public string Name ;
		public string Path ;

		[DispId(1)]
		public override bool Equals(object obj)
		{
			EmailNameKey key = obj as EmailNameKey;
			if (key == null) return false ;
			// String == compares by value, and a null field matches only another null.
			return Email == key.Email && Name == key.Name && Path == key.Path ;
		}

		[DispId(2)]
		public override int GetHashCode()
		{
			// Each field is dereferenced, so all three must be non-null before hashing.
			return Email.GetHashCode() + Name.GetHashCode() + Path.GetHashCode();
		}
	}


	[ClassInterface(ClassInterfaceType.None),
   ComVisible(false), Guid("db3c8786-8d2b-42d8-9167-13112fed8d19")]
   public class DetailError
	{
		private string _Order ;
		private string _KeyName ;
		private string _Line ;
		private string _Reason ;

		[DispId(1)]
		public string KeyName
		{
			get { return _KeyName ;}
			set { _KeyName = value ;}
		}

		[DispId(2)]
		public string Line
		{
			get { return _Line ;}
			set { _Line = value ;}
		}

		[DispId(3)]
		public string Order
		{
			get { return _Order ;}
			set { _Order = value ;}
		}

		[DispId(4)]
		public string Reason
		{
			get { return _Reason ;}
			set { _Reason = value ;}
		}
	}
}
