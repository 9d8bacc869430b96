/*
 * Read-only state of one stored message: its file name, status flags such as unread, draft or
 * deleted, and a System.Net.Mail priority.
 */
using System.Net.Mail;

namespace TaldaTec.TorlaNor.Migration
{
	public interface ITorlaNor5Mail
	{
        string FileName { get; }
		bool			Unread		{get;}
		bool			Forwarded	{get;}
		bool			HasAttachment {get;}
		bool			Recent		{get;}
		bool			Draft		{get;}
		bool			Deleted		{get;}
		MailPriority	Priority	{get;}
		bool			Replied		{get;}
		bool			Flagged		{get;}
	}
}
