/*
 * Abstract base for one mail message. It declares the message's properties and operations for
 * subclasses to implement, and supplies string constants and content-type checks. The base itself
 * keeps only a load flag and a UID. Equality is computed from a hash that reads almost every
 * abstract property, so two items compare equal when the subclass values produce the same hash.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Net.Mail;
using System.Text;

namespace TaldaTec.TorlaNor.Config
{
	[Serializable]
	public abstract class TorlaNorMailBase : MarshalByRefObject, ITorlaNorFolderItem
	{
		#region variables
		private bool m_isLoaded;
		private string m_UID;
		#endregion variables

		#region structs
		/// <summary>
		/// Upper-case string constants for message flags, priority levels and the SET/NOTSET
		/// values; the struct holds no data.
		/// </summary>
		public struct Attributes
		{
			public const string Set = "SET";
			public const string NotSet = "NOTSET";
			public const string Flagged = "FLAGGED";
			public const string Forwarded = "FORWARDED";
			public const string Priority = "PRIORITY";
			public const string Replied = "REPLIED";
			public const string Unread = "UNREAD";
			public const string HighPriority = "HIGHPRIORITY";
			public const string LowPriority = "LOWPRIORITY";
			public const string NormalPriority = "NORMALPRIORITY";
			public const string HasAttachment = "HAS_ATTACHMENT";
			public const string Draft = "DRAFT";
			public const string Recent = "RECENT";
			public const string Deleted = "DELETED";
		}

		/// <summary>
		/// Compares the lower-cased argument with "multipart" or "text" exactly, so "text/plain"
		/// makes IsText false, and a null argument throws when ToLower is called.
		/// </summary>
		public struct ContentType
		{
			private static readonly string MULTIPART = "multipart";
			private static readonly string TEXT = "text";

			public static bool IsMultipart(string contentType)
			{
				return MULTIPART == contentType.ToLower();
			}

			public static bool IsText(string contentType)
			{
				return TEXT == contentType.ToLower();
			}
		}

		/// <summary>
		/// Matches the whole type/subtype string case-insensitively, so "Text/HTML" passes IsHTML,
		/// but "text/html; charset=utf-8" fails because parameters are not stripped.
		/// </summary>
		public struct ContentSubType
		{
			private const string ALTERNATIVE = "multipart/alternative";
			private const string HTML = "text/html";
			private const string PLAIN = "text/plain";

			public static bool IsAlternative(string subType)
			{
				return ALTERNATIVE == subType.ToLower();
			}

			public static bool IsHTML(string subType)
			{
				return HTML == subType.ToLower();
			}

			public static bool IsPlain(string subType)
			{
				return PLAIN == subType.ToLower();
			}
		}
		#endregion structs

		#region abstracts
		public abstract bool Forwarded { get; set; }
		public abstract bool Flagged { get; set; }
		public abstract bool HasAttachments { get; set; }
		public abstract bool Replied { get; set; }
		public abstract string Notes { get; set; }
		public abstract bool Unread { get; set; }
		public abstract MailPriority Priority { get; set; }
		public abstract List<TorlaNorMailAddress> BCC { get; set; }
		public abstract List<TorlaNorMailAddress> CC { get; set; }
		public abstract TorlaNorMailAddress From { get; set; }
		public abstract DateTime SendDateTime { get; set; }
		public abstract DateTime ReceiveDateTime { get; set; }
		public abstract string BodyPlain { get; set; }
		public abstract string BodyHTML { get; set; }
		/// <summary>
		/// Exposed read-only; the abstract AddAttachment and RemoveAttachment are the declared ways
		/// to change the set.
		/// </summary>
		public abstract ReadOnlyCollection<TorlaNorAttachment> Attachments { get; }
		public abstract string Subject { get; set; }
		public abstract Encoding SubjectEncoding { get; set; }
		public abstract Encoding BodyEncoding { get; set; }
		public abstract uint Size { get; set; }
		public abstract NameValueCollection Headers { get; set; }
		public abstract string HeadersText { get; }
		public abstract TorlaNorMailAddress ReplyTo { get; set; }
		public abstract List<TorlaNorMailAddress> To { get; set; }
		public abstract bool ChangeAttribute(NameValueCollection newValues);
		public abstract bool ParseMIMEFile(string pathToMIMEFile);
		public abstract List<string> Categories { get; set; }
		public abstract bool SaveToMIMEFile(string MIMEFilePath);
		public abstract bool SaveAttachment(TorlaNorAttachment attachment, string pathToSaveTo);
		public abstract bool SaveAllAttachments(string pathToSaveTo);
		public abstract bool AddAttachment(TorlaNorAttachment attachment, string pathToAttachment);
		public abstract bool RemoveAttachment(TorlaNorAttachment attachment);
		public abstract bool Recent { get; set; }
		public abstract bool Draft { get; set; }
		public abstract bool Deleted { get; set; }
		#endregion abstracts

		#region constructors
		public TorlaNorMailBase()
		{
		}
		#endregion constructors

		#region ITorlaNorFolderItem Properties
		/// <summary>
		/// Only code in this assembly can set the flag. It feeds GetHashCode, so the same message
		/// compares differently before and after it is marked loaded.
		/// </summary>
		public bool IsLoaded {
            get {
                return m_isLoaded;
            }
            internal set {
                m_isLoaded = value;
            }
		}
		public ITorlaNorFolder Folder
		{
			get {
				return null;
			}
			set {
			}
		}
		public string UID {
            get {
                return m_UID;
            }
            set {
                m_UID = value;
            }
        }
		#endregion ITorlaNorFolderItem Properties

		#region public methods
		/// <summary>
		/// Relies solely on hash values, so any two items whose computed hashes coincide are
		/// treated as equal, whatever their actual contents.
		/// </summary>
		public override bool Equals(object objToCompare)
		{
			TorlaNorMailBase ftpItem = objToCompare as TorlaNorMailBase;
			if (ftpItem == null) {
				return false;
			}
			return this.GetHashCode() == ftpItem.GetHashCode();
		}

		/// <summary>
		/// Folds each value in with hash = hash * 31 + value, starting from 7. With Flagged true,
		/// the first step gives 7*31+1 = 218; Forwarded false then gives 218*31 = 6758. The order
		/// of the steps therefore changes the result.
		/// </summary>
		public override int GetHashCode()
		{
			int hash = 7;
			int prime = 31;

			hash = hash * prime + Convert.ToInt32(Flagged);
			hash = hash * prime + Convert.ToInt32(Forwarded);
			hash = hash * prime + Convert.ToInt32(HasAttachments);
			hash = hash * prime + Convert.ToInt32(Replied);
			hash = hash * prime + Convert.ToInt32(Unread);
			hash = hash * prime + Convert.ToInt32(IsLoaded);

			hash = hash * prime + (int)Priority;
			// The uint is cast to int, so a size above int.MaxValue enters as a negative number in
			// an unchecked context.
			hash = hash * prime + (int)Size;

			// A null property is skipped without the multiply step, so it does not advance the
			// hash the way an empty value would.
			if (BodyEncoding != null) {
				hash = hash * prime + BodyEncoding.GetHashCode();
			}

			if (BodyHTML != null) {
				hash = hash * prime + BodyHTML.GetHashCode();
			}

			if (BodyPlain != null) {
				hash = hash * prime + BodyPlain.GetHashCode();
			}

			if (Subject != null) {
				hash = hash * prime + Subject.GetHashCode();
			}

			if (UID != null) {
				hash = hash * prime + UID.GetHashCode();
			}

			if (Attachments != null) {
				// Each element is folded in turn, so the same addresses or attachments in a
				// different order give a different hash.
				foreach (TorlaNorAttachment attachment in Attachments) {
					hash = hash * prime + attachment.GetHashCode();
				}
			}

			if (BCC != null) {
				foreach (MailAddress address in BCC) {
					hash = hash * prime + address.GetHashCode();
				}
			}

			if (CC != null) {
				foreach (MailAddress address in CC) {
					hash = hash * prime + address.GetHashCode();
				}
			}

			if (From != null) {
				hash = hash * prime + From.GetHashCode();
			}

			if (Headers != null) {
				// Only header values, fetched by position, are hashed; header names do not
				// contribute.
				for (int index = 0; index < Headers.Count; index++) {
					hash = hash * prime + Headers.Get(index).GetHashCode();
				}
			}

			// DateTime is a value type, so both timestamps always contribute, even when unset
			// (DateTime.MinValue).
			DateTime receiveDateTime = ReceiveDateTime;
			hash = hash * prime + receiveDateTime.GetHashCode();

			DateTime sendDateTime = SendDateTime;
			hash = hash * prime + sendDateTime.GetHashCode();

			if (SubjectEncoding != null) {
				hash = hash * prime + SubjectEncoding.GetHashCode();
			}

			if (To != null) {
				foreach (MailAddress address in To) {
					hash = hash * prime + address.GetHashCode();
				}
			}

			// The result depends on mutable properties, so changing any of them changes the hash
			// of an item already stored in a hashed collection.
			return hash;
		}
		#endregion public methods
	}
}
