/*
 * Holds one attachment's metadata: file name, content id, media type and name of the content type,
 * disposition type and file name, transfer encoding and size, all as plain settable properties
 * with no checks. The constructor sets only Name and ContentType_MediaType, leaving the rest at
 * their defaults. Index and AttachmentType can be changed only from inside the assembly.
 */
using System;
using System.Net.Mime;

namespace TaldaTec.TorlaNor.Config
{
	[Serializable]
	public class TorlaNorAttachment : MarshalByRefObject
	{
		private string m_name;
		private string m_contentId;
		private string m_contentType_MediaType;
		private string m_contentType_Name;
		private string m_contentDisposition_DispositionType;
		private string m_contentDisposition_FileName;
		/// <summary>
		/// Left at the enum's default value until assigned.
		/// </summary>
		TransferEncoding m_transferEncoding;
		ulong m_size;
		/// <summary>
		/// Stays -1 until internal code assigns a position.
		/// </summary>
		int m_index = -1;
		AttachmentType m_attachmentType;

		public TorlaNorAttachment(string fileName, string mediaType)
		{
			Name = fileName;
			ContentType_MediaType = mediaType;
		}

		public string Name
		{
			get
			{
				return m_name;
			}
			set
			{
				m_name = value;
			}
		}

		public string ContentId
		{
			get
			{
				return m_contentId;
			}
			set
			{
				m_contentId = value;
			}
		}

		public string ContentType_MediaType
		{
			get
			{
				return m_contentType_MediaType;
			}
			set
			{
				m_contentType_MediaType = value;
			}
		}

		public string ContentType_Name
		{
			get
			{
				return m_contentType_Name;
			}
			set
			{
				m_contentType_Name = value;
			}
		}

		public string ContentDisposition_DispositionType
		{
			get
			{
				return m_contentDisposition_DispositionType;
			}
			set
			{
				m_contentDisposition_DispositionType = value;
			}
		}

		public string ContentDisposition_FileName
		{
			get
			{
				return m_contentDisposition_FileName;
			}
			set
			{
				m_contentDisposition_FileName = value;
			}
		}

		public TransferEncoding TransferEncoding
		{
			get
			{
				return m_transferEncoding;
			}
			set
			{
				m_transferEncoding = value;
			}
		}

		public ulong Size
		{
			get
			{
				return m_size;
			}
			set
			{
				m_size = value;
			}
		}

		internal int Index
		{
			get
			{
				return m_index;
			}
			set
			{
				m_index = value;
			}
		}

		internal AttachmentType AttachmentType
		{
			get
			{
				return m_attachmentType;
			}
			set
			{
				m_attachmentType = value;
			}
		}
	}
}
