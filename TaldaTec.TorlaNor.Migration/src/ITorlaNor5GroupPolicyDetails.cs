/*
 * Group policy identity: name and description can be set, while the domain and the Members list
 * reference are get-only.
 */
using System.Collections.Generic;

namespace TaldaTec.TorlaNor.Migration
{
    public interface ITorlaNor5GroupPolicyDetails
    {
        string GroupPolicyName { get; set; }
        string DomainName { get; }
        List<string> Members { get; }
        string Description { get; set; }
    }
}
