/*
 * Read-only webmail preferences grouped by prefix: Read fields cover reading and preview, Send
 * fields the display name, reply-to and saving, Comp fields composing, plus a signature text and
 * RRCPT fields.
 */
namespace TaldaTec.TorlaNor.Migration
{
	public interface ITorlaNor5UserWebmailSettings
	{
		byte	WebMailInitialPage {get;}
		byte	WebMailTimeZone {get;}
		/// <summary>
		/// WebMailReadMsgPerPage is the only numeric field wider than a byte, allowing values up to
		/// 65535.
		/// </summary>
		ushort	WebMailReadMsgPerPage {get;}
		byte	WebMailReadSortField {get;}
		bool	WebMailReadSortDir {get;}
		byte	WebMailReadCheckFre {get;}
		byte	WebMailReadAlert {get;}
		byte	WebMailReadHidePrePane {get;}
		bool	WebMailReadAutoPre {get;}
		bool	WebMailReadPlainText {get;}
		bool	WebMailReadDisplayImgAtt {get;}
		bool	WebMailReadDisplayTxtAtt {get;}
		string	WebMailSendDispName {get;}
		string	WebMailSendReplyTo {get;}
		bool	WebMailSendSaveToSentItems {get;}
		bool	WebMailSendAutoAddToAddrBook {get;}
		byte	WebMailCompDefEncoding {get;}
		byte	WebMailCompFormat {get;}
		byte	WebMailCompFwdOrgMail {get;}
		bool	WebMailCompFwdIncMail {get;}
		byte	WebMailCompSaveDraftFre {get;}
		string	WebMailSignText {get;}
		byte	WebMailRRCPTAction {get;}
		bool	WebMailRRCPTReqForRR {get;}
	}
}
