/*
 * Maps folder item types to concrete folder classes and holds the well-known folder names.
 * CreateFolder compares typeof(T) exactly: TorlaNorMailBase or TorlaNorMailMessage gives a
 * mail-dir folder and TorlaNorContactBase gives an XML contact folder. Any other type, including
 * other subclasses, gives null.
 */
namespace TaldaTec.TorlaNor.Config
{
	public  class TorlaNorFolderFactory
	{
		
		internal readonly static string[] FixedFolderNames = new string[]{"Inbox","Drafts","Sent Items","Personal Address Book", "Deleted Items","Sent","Trash", "Templates"};

		public const string INBOX = "Inbox";

		public const string DRAFTS = "Drafts";

		public const string SENT_ITEMS = "Sent Items";

		public const string PERSONAL_ADDRESS_BOOK = "Personal Address Book";

		public const string DELETED_ITEMS = "Deleted Items";

		public const string SENT = "Sent";

		public const string TRASH = "Trash";

		public const string TEMPLATES = "Templates";

		public const string JUNK = "Junk";

		internal static ITorlaNorFolder CreateFolder<T>(string folderName)
			where T : ITorlaNorFolderItem
		{
			if (typeof(T) == typeof(TorlaNorMailBase) || typeof( T ) == typeof(TorlaNorMailMessage))
			{
				return new TorlaNorFolderMailDir(folderName);
			}
			else if (typeof(T) == typeof(TorlaNorContactBase))
			{
				return new TorlaNorFolderContactXML(folderName);
			}
			return null;
		}

		/// <summary>
		/// The check ignores case. Inbox, Sent Items, Drafts, Deleted Items, Personal Address Book
		/// and Junk count as permanent. Sent, Trash and Templates are in FixedFolderNames but
		/// return false here, and Junk is permanent although it is not in that list.
		/// </summary>
		internal static bool IsFolderPermanent(string folderName)
		{
			if(string.Compare(folderName,INBOX,true)==0)
			{
				return true;
			}
			else if(string.Compare(folderName,SENT_ITEMS,true)==0)
			{
				return true;
			}
			else if(string.Compare(folderName,DRAFTS,true)==0)
			{
				return true;
			}
			else if(string.Compare(folderName,DELETED_ITEMS,true)==0)
			{
				return true;
			}
			else if(string.Compare(folderName,PERSONAL_ADDRESS_BOOK,true)==0)
			{
				return true;
			}
            else if (string.Compare(folderName, JUNK, true) == 0)
            {
                return true;
            }
            else
			{
				return false;
			}
		}
	}
}
