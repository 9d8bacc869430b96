/*
 * Get-only word lists a group policy uses to filter attachments and domains.
 */
using System.Collections.Generic;

namespace TaldaTec.TorlaNor.Migration
{
	public interface ITorlaNor5GroupPolicyFilteringSettings
	{
		List<string> Attachment_Filter_Words { get;}
		List<string> Domain_Filter_Words { get;}
	
	}
}
