/*
 * One external POP3 mailbox a user downloads from: credentials, server, ushort port and SSL, a
 * byte delete option with a day count, header parsing and a description.
 */
namespace TaldaTec.TorlaNor.Migration
{
	public interface ITorlaNor5UserPOP3DownloadAccountSettings
	{
		bool Pop3DownloadAccountEnabled { get;}
		string Pop3DownloadAccountUserName { get;}
		string Pop3DownloadAccountPassword { get;}
		string Pop3DownloadAccountServer { get;}
		ushort Pop3DownloadAccountPort { get;}
		bool Pop3DownloadAccountSSL { get;}
		byte Pop3DownloadAccountDeleteOption { get;}
		ushort Pop3DownloadAccountDeleteAfterNDays { get;}
		bool Pop3DownloadAccountParseHeaders { get;}
		string Pop3DownloadAccountDescription { get;}
	}
}
