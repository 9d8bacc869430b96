/*
 * Edits one message rule inside the rule list kept in session state. On the first request the
 * rule's position comes from the query string and is kept in view state, the condition and action
 * lists are filled, and the form is loaded from the stored rule. On save, a new rule is built from
 * the form and the selected conditions and actions, and it replaces the list entry at that same
 * position. The client then runs CloseAndRebind on success or ShowError on failure.
 */
using System;
using Telerik.Web.UI;

using System.Collections.Generic;

using TaldaTec.TorlaNor.MessageRules;

public partial class WebAdmin_Setting_EditMsgRule : WebAdmin_MsgRuleDialog
{
  protected void Page_Load(object sender, EventArgs e)
  {
    // Only the first request loads data, so that postbacks keep the user's edits.
    if ( !IsPostBack )
    {
      string index = Request.QueryString[ "index" ];
      ViewState[ "index" ] = index;
      
      // load predicates, conditions and actions
      WebAdmin_Setting.LoadMessageRuleConditions( list1 );
      WebAdmin_Setting.LoadMessageRuleActions( list2 );

      // clear temporary temporary sessions if any
      ClearSessions( "SystemEdit" );
      
      SetData();
    }
  }

  private void SetData()
  {
    if ( null == ViewState[ "index" ] ) return;

    // A non-numeric or out-of-range index throws here, and the catch leaves the form unfilled.
    try
    {
      List<TorlaNorMessageRule> rules = Session[ "SystemMsgRules" ] as List<TorlaNorMessageRule>;

      if ( null == rules ) return;

      string tmp = ViewState[ "index" ].ToString();
      int i = Convert.ToInt32( tmp );

      TorlaNorMessageRule rule = rules[i];
      if ( null == rule ) return;

      txtname.Text = rule.Name;
      chkenabled.Checked = rule.IsRuleEnabled;

      SetPredicate( rule.Predicate, cbpred );

      SetConditions( "SystemEdit", rule.Conditions, list1 );
      SetActions( "SystemEdit", rule.Actions, list2 );
    }
    catch ( Exception ) {}
  }
  
  // save message rules with changes
  protected void cmdsave_Click( object sender, EventArgs e )
  {
    SaveData();
  }
  
  private void SaveData()
  {
    if ( null == ViewState[ "index" ] || null == Session[ "SystemMsgRules" ] )
    {
      RadAjaxManager1.ResponseScripts.Add( string.Format( "ShowError(\"{0}\");", Resources.Translation.ExceptionMessageRuleFailedToUpdate));
      return;
    }

    try
    {
      List<TorlaNorMessageRule> rules = Session[ "SystemMsgRules" ] as List<TorlaNorMessageRule>;

      string tmp = ViewState[ "index" ].ToString();
      int i = Convert.ToInt32( tmp );

      // A null entry is reported as not found, while a bad index reaches the catch below as an
      // error.
      if ( null == rules[i] ) throw new Exception( Resources.Translation.ExceptionMessageRuleNotFound );
      
      bool enabled = chkenabled.Checked;
      string name = txtname.Text;

      MessageRulePredicate pred = GetPredicate( cbpred.SelectedIndex );
      List<ITorlaNorMessageRuleCondition> conditions = GetConditions( "SystemEdit", selectedcon.Value );
      List<ITorlaNorMessageRuleAction> actions = GetActions( "SystemEdit", selectedact.Value );

      TorlaNorMessageRule rule = new TorlaNorMessageRule(
        conditions,
        pred,
        actions,
        name,
        enabled
      );

      // The entry is replaced in place, so the list keeps its order and count.
      rules[i] = rule;     
      RadAjaxManager1.ResponseScripts.Add( "CloseAndRebind();" );
    }
    catch ( Exception ex )
    {
      RadAjaxManager1.ResponseScripts.Add( string.Format( "ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage( ex.Message ) ) );
    }
  }
}
