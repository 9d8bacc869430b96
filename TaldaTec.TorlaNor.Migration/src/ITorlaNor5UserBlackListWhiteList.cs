/*
 * Per-user sender block and allow lists, each a settable string list.
 */
using System.Collections.Generic;

namespace TaldaTec.TorlaNor.Migration
{
    public interface ITorlaNor5UserBlackListWhiteList
    {
        List<string> UserBlackList { get; set; }
        List<string> UserWhiteList { get; set; }
    }
}
