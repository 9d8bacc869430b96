/*
 * Read-only view of a mail alias: its name, domain, internal-only visibility, member list and an
 * editable description.
 */
using System.Collections.Generic;

namespace TaldaTec.TorlaNor.Migration
{
	public interface ITorlaNor5AliasDetails
	{
		string AliasName { get;}
		string DomainName { get;}
		bool VisibleInternallyOnly { get;}
		List<string> Members { get;}        
		string Description { get; set; }
	}
}
