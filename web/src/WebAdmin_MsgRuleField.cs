/*
 * Holds one message rule's enabled flag, name and list position as read-only values, set only by
 * the three-argument constructor; the parameterless constructor leaves them false, null and zero.
 */
using Telerik.Web.UI;

public class WebAdmin_MsgRuleField
{
    private bool enabled;
    private string rulename;
    private int index;

    public WebAdmin_MsgRuleField() { }
    public WebAdmin_MsgRuleField(bool enb, string rname, int i)
    {
        enabled = enb;
        rulename = rname;
        index = i;
    }
    public bool Enabled
    {
        get
        {
            return enabled;
        }
    }
    public string RuleName
    {
        get
        {
            return rulename;
        }
    }
    public int Index
    {
        get
        {
            return index;
        }
    }
}
