#pragma warning disable 1591

using System;
using System.Linq;
using System.Web.Profile;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Web;
using TaldaTec.TorlaNor.Config;
using Telerik.Web.UI;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.Caching;


/// <summary>
///WebAdmin_Setting_Antispam
///</summary>
public class WebAdmin_Setting_Antispam : CommonPage, System.Web.SessionState.IRequiresSessionState {
    
    /// <summary>
    ///RadScriptBlock1 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::Telerik.Web.UI.RadScriptBlock RadScriptBlock1;
    
    /// <summary>
    ///scm control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::Telerik.Web.UI.RadScriptManager scm;
    
    /// <summary>
    ///RadStyleSheetManager1 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::Telerik.Web.UI.RadStyleSheetManager RadStyleSheetManager1;
    
    /// <summary>
    ///RadFormDecorator1 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::Telerik.Web.UI.RadFormDecorator RadFormDecorator1;
    
    /// <summary>
    ///stoolmain control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::Telerik.Web.UI.RadToolBar stoolmain;
    
    /// <summary>
    ///chken control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chken;
    
    /// <summary>
    ///lblchken control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchken;
    
    /// <summary>
    ///im1 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.WebControls.Image im1;
    
    /// <summary>
    ///chken_hiddeninp control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chken_hiddeninp;
    
    /// <summary>
    ///sinfo1 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::ASP.webadmin_control_settinginfo_ascx sinfo1;
    
    /// <summary>
    ///tt1 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::Telerik.Web.UI.RadToolTip tt1;
    
    /// <summary>
    ///container1 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl container1;
    
    /// <summary>
    ///RadTabStrip1 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::Telerik.Web.UI.RadTabStrip RadTabStrip1;
    
    /// <summary>
    ///lblstatus1 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.WebControls.Label lblstatus1;
    
    /// <summary>
    ///txt1 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.WebControls.TextBox txt1;
    
    /// <summary>
    ///panel1 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.WebControls.Panel panel1;
    
    /// <summary>
    ///lblengvs control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.WebControls.Label lblengvs;
    
    /// <summary>
    ///lbldbvs control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.WebControls.Label lbldbvs;
    
    /// <summary>
    ///lbllastchecked control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.WebControls.Label lbllastchecked;
    
    /// <summary>
    ///panel2 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.WebControls.Panel panel2;
    
    /// <summary>
    ///PageViewGeneral control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::Telerik.Web.UI.RadPageView PageViewGeneral;
    
    /// <summary>
    ///chkupdateen control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkupdateen;
    
    /// <summary>
    ///lblchkupdateen control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchkupdateen;
    
    /// <summary>
    ///im6 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.WebControls.Image im6;
    
    /// <summary>
    ///chkupdateen_hiddeninp control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chkupdateen_hiddeninp;
    
    /// <summary>
    ///im7 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.WebControls.Image im7;
    
    /// <summary>
    ///RadGrid1 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::Telerik.Web.UI.RadGrid RadGrid1;
    
    /// <summary>
    ///sinfo6 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::ASP.webadmin_control_settinginfo_ascx sinfo6;
    
    /// <summary>
    ///tt6 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::Telerik.Web.UI.RadToolTip tt6;
    
    /// <summary>
    ///sinfo7 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::ASP.webadmin_control_settinginfo_ascx sinfo7;
    
    /// <summary>
    ///tt7 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::Telerik.Web.UI.RadToolTip tt7;
    
    /// <summary>
    ///PageViewUpdate control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::Telerik.Web.UI.RadPageView PageViewUpdate;
    
    /// <summary>
    ///lblsubexp control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.WebControls.Label lblsubexp;
    
    /// <summary>
    ///lblsublastchk control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.WebControls.Label lblsublastchk;
    
    /// <summary>
    ///PageViewSubscription control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::Telerik.Web.UI.RadPageView PageViewSubscription;
    
    /// <summary>
    ///chkpurgeen control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkpurgeen;
    
    /// <summary>
    ///lblchkpurgeen control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchkpurgeen;
    
    /// <summary>
    ///im10 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.WebControls.Image im10;
    
    /// <summary>
    ///chkpurgeen_hiddeninp control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chkpurgeen_hiddeninp;
    
    /// <summary>
    ///chkpurgelogen control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkpurgelogen;
    
    /// <summary>
    ///lblchkpurgelogen control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchkpurgelogen;
    
    /// <summary>
    ///im12 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.WebControls.Image im12;
    
    /// <summary>
    ///chkpurgelogen_hiddeninp control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chkpurgelogen_hiddeninp;
    
    /// <summary>
    ///txtdaystokeep control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::Telerik.Web.UI.RadNumericTextBox txtdaystokeep;
    
    /// <summary>
    ///im13 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.WebControls.Image im13;
    
    /// <summary>
    ///im11 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.WebControls.Image im11;
    
    /// <summary>
    ///RadGrid2 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::Telerik.Web.UI.RadGrid RadGrid2;
    
    /// <summary>
    ///sinfo10 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::ASP.webadmin_control_settinginfo_ascx sinfo10;
    
    /// <summary>
    ///tt10 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::Telerik.Web.UI.RadToolTip tt10;
    
    /// <summary>
    ///sinfo11 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::ASP.webadmin_control_settinginfo_ascx sinfo11;
    
    /// <summary>
    ///tt11 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::Telerik.Web.UI.RadToolTip tt11;
    
    /// <summary>
    ///sinfo12 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::ASP.webadmin_control_settinginfo_ascx sinfo12;
    
    /// <summary>
    ///tt12 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::Telerik.Web.UI.RadToolTip tt12;
    
    /// <summary>
    ///sinfo13 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::ASP.webadmin_control_settinginfo_ascx sinfo13;
    
    /// <summary>
    ///tt13 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::Telerik.Web.UI.RadToolTip tt13;
    
    /// <summary>
    ///PageViewPurge control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::Telerik.Web.UI.RadPageView PageViewPurge;
    
    /// <summary>
    ///chkscan1 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkscan1;
    
    /// <summary>
    ///lblchkscan1 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchkscan1;
    
    /// <summary>
    ///im14 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.WebControls.Image im14;
    
    /// <summary>
    ///chkscan1_hiddeninp control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chkscan1_hiddeninp;
    
    /// <summary>
    ///chkscan2 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkscan2;
    
    /// <summary>
    ///lblchkscan2 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchkscan2;
    
    /// <summary>
    ///im15 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.WebControls.Image im15;
    
    /// <summary>
    ///chkscan2_hiddeninp control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chkscan2_hiddeninp;
    
    /// <summary>
    ///chkscan3 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkscan3;
    
    /// <summary>
    ///lblchkscan3 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchkscan3;
    
    /// <summary>
    ///im16 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.WebControls.Image im16;
    
    /// <summary>
    ///chkscan3_hiddeninp control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chkscan3_hiddeninp;
    
    /// <summary>
    ///txtscanmaxsize control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::Telerik.Web.UI.RadNumericTextBox txtscanmaxsize;
    
    /// <summary>
    ///im17 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.WebControls.Image im17;
    
    /// <summary>
    ///im18 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.WebControls.Image im18;
    
    /// <summary>
    ///chksd4 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chksd4;
    
    /// <summary>
    ///lblchksd4 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchksd4;
    
    /// <summary>
    ///chksd5 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chksd5;
    
    /// <summary>
    ///lblchksd5 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchksd5;
    
    /// <summary>
    ///chksd3 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chksd3;
    
    /// <summary>
    ///lblchksd3 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchksd3;
    
    /// <summary>
    ///chksd1 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chksd1;
    
    /// <summary>
    ///lblchksd1 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchksd1;
    
    /// <summary>
    ///chksd2 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chksd2;
    
    /// <summary>
    ///lblchksd2 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblchksd2;
    
    /// <summary>
    ///chksd1_hiddeninp control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chksd1_hiddeninp;
    
    /// <summary>
    ///chksd2_hiddeninp control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chksd2_hiddeninp;
    
    /// <summary>
    ///chksd3_hiddeninp control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chksd3_hiddeninp;
    
    /// <summary>
    ///chksd4_hiddeninp control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chksd4_hiddeninp;
    
    /// <summary>
    ///chksd5_hiddeninp control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chksd5_hiddeninp;
    
    /// <summary>
    ///sinfo14 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::ASP.webadmin_control_settinginfo_ascx sinfo14;
    
    /// <summary>
    ///tt14 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::Telerik.Web.UI.RadToolTip tt14;
    
    /// <summary>
    ///sinfo15 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::ASP.webadmin_control_settinginfo_ascx sinfo15;
    
    /// <summary>
    ///tt15 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::Telerik.Web.UI.RadToolTip tt15;
    
    /// <summary>
    ///sinfo16 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::ASP.webadmin_control_settinginfo_ascx sinfo16;
    
    /// <summary>
    ///tt16 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::Telerik.Web.UI.RadToolTip tt16;
    
    /// <summary>
    ///sinfo17 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::ASP.webadmin_control_settinginfo_ascx sinfo17;
    
    /// <summary>
    ///tt17 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::Telerik.Web.UI.RadToolTip tt17;
    
    /// <summary>
    ///sinfo18 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::ASP.webadmin_control_settinginfo_ascx sinfo18;
    
    /// <summary>
    ///tt18 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::Telerik.Web.UI.RadToolTip tt18;
    
    /// <summary>
    ///PageViewScan control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::Telerik.Web.UI.RadPageView PageViewScan;
    
    /// <summary>
    ///RadMultiPage1 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::Telerik.Web.UI.RadMultiPage RadMultiPage1;
    
    /// <summary>
    ///RadAjaxManager1 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    
    /// <summary>
    ///RadAjaxLoadingPanel1 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::Telerik.Web.UI.RadAjaxLoadingPanel RadAjaxLoadingPanel1;
    
    /// <summary>
    ///chklocked1 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chklocked1;
    
    /// <summary>
    ///chklocked2 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden chklocked2;
    
    /// <summary>
    ///ScriptScriptMisc_JavaGeneralSettingIfYouContinue control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden ScriptScriptMisc_JavaGeneralSettingIfYouContinue;
    
    /// <summary>
    ///ScheduleDialog control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::Telerik.Web.UI.RadWindow ScheduleDialog;
    
    /// <summary>
    ///Singleton control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::Telerik.Web.UI.RadWindowManager Singleton;
    
    /// <summary>
    ///RadContextMenu1 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::Telerik.Web.UI.RadContextMenu RadContextMenu1;
    
    /// <summary>
    ///RadContextMenu2 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::Telerik.Web.UI.RadContextMenu RadContextMenu2;
    
    /// <summary>
    ///form1 control.
    ///</summary>
    /// <remarks>
    ///Auto-generated field.
    ///To modify, move field declaration from designer file to code-behind file.
    ///</remarks>
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    
    private bool isGrouping1;
    
    private bool isGrouping2;
    
    protected new DefaultProfile Profile {
        get {
            return ((DefaultProfile)(this.Context.Profile));
        }
    }
    
    protected global::ASP.global_asax ApplicationInstance {
        get {
            return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (WebAdmin_Utility.GetPermissionLevel(this.Page.User.Identity.Name) != TorlaNorUser.AccessLevel.SystemAdmin)
            Response.Redirect("~/Logout.aspx", true);
        if (!IsPostBack)
        {
            TransalationTool.Transalate_Grid(RadGrid1, RadGrid2, GetCurrentCulture()); //translate 2 grids

            SetData();
        }

    }


    private void SetData()
    {
        ViewState["UpdateSchChanged"] = false;
        ViewState["PurgeSchChanged"] = false;
        TorlaNorConfigManager TorlaNorConfigManager = WebAdmin_Config.ConfigManager;
        if (TorlaNorConfigManager == null) return;
        TorlaNorSettingField<bool> enabled = TorlaNorConfigManager.Settings.GetSettingField<bool>("Antispam Enabled");

        TorlaNorSettingField<DateTime> lastChecked = TorlaNorConfigManager.Settings.GetSettingField<DateTime>("Antispam Update Last Checked Datetime");
        TorlaNorSettingField<string> lastCheckedOutcome = TorlaNorConfigManager.Settings.GetSettingField<string>("Antispam Update Last Checked Outcome");
        TorlaNorSettingField<DateTime> vrLastModified = TorlaNorConfigManager.Settings.GetSettingField<DateTime>("Antispam Update Vr Lastmodifieddatetime");
        TorlaNorSettingField<DateTime> dbLastModified = TorlaNorConfigManager.Settings.GetSettingField<DateTime>("Antispam Update Db Lastmodifieddatetime");
        TorlaNorSettingField<bool> enabled_ud = TorlaNorConfigManager.Settings.GetSettingField<bool>("Antispam Update Enabled");
        TorlaNorSettingField<TorlaNorScheduleRuleCollection> sch = TorlaNorConfigManager.Settings.GetSettingField<TorlaNorScheduleRuleCollection>("Antispam Update Schedule");

        TorlaNorSettingField<DateTime> lastChecked_sub = TorlaNorConfigManager.Settings.GetSettingField<DateTime>("Antispam Subscription Last Checked Datetime");
        TorlaNorSettingField<string> lastCheckedOutcome_sub = TorlaNorConfigManager.Settings.GetSettingField<string>("Antispam Subscription Last Checked Outcome");

        TorlaNorSettingField<bool> enabled_pg = TorlaNorConfigManager.Settings.GetSettingField<bool>("Antispam Purge Enabled");
        TorlaNorSettingField<TorlaNorScheduleRuleCollection> sch_pg = TorlaNorConfigManager.Settings.GetSettingField<TorlaNorScheduleRuleCollection>("Antispam Purge Schedule");
        TorlaNorSettingField<bool> enabledLogging_pg = TorlaNorConfigManager.Settings.GetSettingField<bool>("Antispam Purge Logging Enabled");
        TorlaNorSettingField<ushort> dayscount_pg = TorlaNorConfigManager.Settings.GetSettingField<ushort>("Antispam Purge Days To Keep");

        TorlaNorSettingField<bool> russian_scan = TorlaNorConfigManager.Settings.GetSettingField<bool>("Antispam Scan Block Russian");
        TorlaNorSettingField<bool> cjk_scan = TorlaNorConfigManager.Settings.GetSettingField<bool>("Antispam Scan Block Cjk");
        TorlaNorSettingField<bool> nondelivery_scan = TorlaNorConfigManager.Settings.GetSettingField<bool>("Antispam Scan Allow Non Delivery");
        TorlaNorSettingField<int> maxsize_scan = TorlaNorConfigManager.Settings.GetSettingField<int>("Antispam Scan Max Size");
        TorlaNorSettingField<byte> direction_scan = TorlaNorConfigManager.Settings.GetSettingField<byte>("Antispam Scan Direction");

        chken.Checked = enabled.EffectiveValue;
        chken_hiddeninp.Value = chken.Checked ? "checked" : null;
        chken.Disabled = enabled.Locked;
        lblchken.Disabled = enabled.Locked;

        chkupdateen.Checked = enabled_ud.EffectiveValue;
        chkupdateen_hiddeninp.Value = chkupdateen.Checked ? "checked" : null;
        chkupdateen.Disabled = enabled_ud.Locked;
        lblchkupdateen.Disabled = enabled_ud.Locked;
       
        RadGrid1.Enabled = !sch.Locked;
        chklocked1.Value = sch.Locked ? "locked" : null;
        SetGridData(sch.EffectiveValue, RadGrid1, "UpdateSch");

        chkpurgeen.Checked = enabled_pg.EffectiveValue;
        chkpurgeen_hiddeninp.Value = chkpurgeen.Checked ? "checked" : null;
        chkpurgeen.Disabled = enabled_pg.Locked;
        lblchkpurgeen.Disabled = enabled_pg.Locked;

        RadGrid2.Enabled = !sch_pg.Locked;
        chklocked2.Value = sch_pg.Locked ? "locked" : null;
        SetGridData(sch_pg.EffectiveValue, RadGrid2, "PurgeSch");

        chkpurgelogen.Checked = enabledLogging_pg.EffectiveValue;
        chkpurgelogen_hiddeninp.Value = chkpurgelogen.Checked ? "checked" : null;
        chkpurgelogen.Disabled = enabledLogging_pg.Locked;
        lblchkpurgelogen.Disabled = enabledLogging_pg.Locked;
        
        txtdaystokeep.Text = dayscount_pg.EffectiveValue.ToString();
        txtdaystokeep.Enabled = !dayscount_pg.Locked;
   

        chkscan1.Checked = russian_scan.EffectiveValue;
        chkscan1_hiddeninp.Value = chkscan1.Checked ? "checked" : null;
        chkscan1.Disabled = russian_scan.Locked;
        lblchkscan1.Disabled = russian_scan.Locked;

        chkscan2.Checked = cjk_scan.EffectiveValue;
        chkscan2_hiddeninp.Value = chkscan2.Checked ? "checked" : null; 
        chkscan2.Disabled = cjk_scan.Locked;
        lblchkscan2.Disabled = cjk_scan.Locked;

        chkscan3.Checked = nondelivery_scan.EffectiveValue;
        chkscan3_hiddeninp.Value = chkscan3.Checked ? "checked" : null; 
        chkscan3.Disabled = nondelivery_scan.Locked;
        lblchkscan3.Disabled = nondelivery_scan.Locked;
   
        txtscanmaxsize.Text = maxsize_scan.EffectiveValue.ToString();
        txtscanmaxsize.Enabled = !maxsize_scan.Locked;

        int bitmask = direction_scan.EffectiveValue;
        chksd1.Checked = (bitmask & 0x01) == 0 ? false : true;
        chksd1_hiddeninp.Value = chksd1.Checked ? "checked" : null;
        chksd2.Checked = (bitmask & 0x02) == 0 ? false : true;
        chksd2_hiddeninp.Value = chksd2.Checked ? "checked" : null;
        chksd3.Checked = (bitmask & 0x04) == 0 ? false : true;
        chksd3_hiddeninp.Value = chksd3.Checked ? "checked" : null;
        chksd4.Checked = (bitmask & 0x08) == 0 ? false : true;
        chksd4_hiddeninp.Value = chksd4.Checked ? "checked" : null;
        chksd5.Checked = (bitmask & 0x10) == 0 ? false : true;
        chksd5_hiddeninp.Value = chksd5.Checked ? "checked" : null; 
        
        chksd1.Disabled = direction_scan.Locked;
        lblchksd1.Disabled = direction_scan.Locked;
    
        chksd2.Disabled = direction_scan.Locked;
        lblchksd2.Disabled = direction_scan.Locked;
 
        chksd3.Disabled = direction_scan.Locked;
        lblchksd3.Disabled = direction_scan.Locked;

        chksd4.Disabled = direction_scan.Locked;
        lblchksd4.Disabled = direction_scan.Locked;

        chksd5.Disabled = direction_scan.Locked;
        lblchksd5.Disabled = direction_scan.Locked;

        sinfo1.SetSetting<bool>(enabled);
        sinfo1.EnableInheriting = false;
        sinfo1.EnableApply = false;
        sinfo1.EnableLock = WebAdmin_Utility.CanAccessLock<bool>(enabled, this.Page.User.Identity.Name);
        
        sinfo6.SetSetting<bool>(enabled_ud);
        sinfo6.EnableInheriting = false;
        sinfo6.EnableApply = false; 
        sinfo6.EnableLock = WebAdmin_Utility.CanAccessLock<bool>(enabled_ud, this.Page.User.Identity.Name);

        sinfo7.SetSetting<TorlaNorScheduleRuleCollection>(sch);
        sinfo7.EnableInheriting = false;
        sinfo7.EnableApply = false;
        sinfo7.EnableLock = WebAdmin_Utility.CanAccessLock<TorlaNorScheduleRuleCollection>(sch, this.Page.User.Identity.Name);
 
        sinfo10.SetSetting<bool>(enabled_pg);
        sinfo10.EnableInheriting = false;
        sinfo10.EnableApply = false;
        sinfo10.EnableLock = WebAdmin_Utility.CanAccessLock<bool>(enabled_pg, this.Page.User.Identity.Name); 

        sinfo11.SetSetting<TorlaNorScheduleRuleCollection>(sch_pg);
        sinfo11.EnableInheriting = false;
        sinfo11.EnableApply = false;
        sinfo11.EnableLock = WebAdmin_Utility.CanAccessLock<TorlaNorScheduleRuleCollection>(sch_pg, this.Page.User.Identity.Name);

        sinfo12.SetSetting<bool>(enabledLogging_pg);
        sinfo12.EnableInheriting = false;
        sinfo12.EnableApply = false;
        sinfo12.EnableLock = WebAdmin_Utility.CanAccessLock<bool>(enabledLogging_pg, this.Page.User.Identity.Name);

        sinfo13.SetSetting<ushort>(dayscount_pg);
        sinfo13.EnableInheriting = false;
        sinfo13.EnableApply = false;
        sinfo13.EnableLock = WebAdmin_Utility.CanAccessLock<ushort>(dayscount_pg, this.Page.User.Identity.Name);

        sinfo14.SetSetting<bool>(russian_scan);
        sinfo14.EnableInheriting = false;
        sinfo14.EnableApply = false;
        sinfo14.EnableLock = WebAdmin_Utility.CanAccessLock<bool>(russian_scan, this.Page.User.Identity.Name);
    
        sinfo15.SetSetting<bool>(cjk_scan);
        sinfo15.EnableInheriting = false;
        sinfo15.EnableApply = false;
        sinfo15.EnableLock = WebAdmin_Utility.CanAccessLock<bool>(cjk_scan, this.Page.User.Identity.Name);

        sinfo16.SetSetting<bool>(nondelivery_scan);
        sinfo16.EnableInheriting = false;
        sinfo16.EnableApply = false;
        sinfo16.EnableLock = WebAdmin_Utility.CanAccessLock<bool>(nondelivery_scan, this.Page.User.Identity.Name);

        sinfo17.SetSetting<int>(maxsize_scan);
        sinfo17.EnableInheriting = false;
        sinfo17.EnableApply = false;
        sinfo17.EnableLock = WebAdmin_Utility.CanAccessLock<int>(maxsize_scan, this.Page.User.Identity.Name);
  
        sinfo18.SetSetting<byte>(direction_scan);
        sinfo18.EnableInheriting = false;
        sinfo18.EnableApply = false;
        sinfo18.EnableLock = WebAdmin_Utility.CanAccessLock<byte>(direction_scan, this.Page.User.Identity.Name);
   
        string engineVersion = TorlaNorConfigManager.StatsManager.GetStatistic<string>("Antispam_Engine_Version").StatValue;

        lblengvs.Text = "<strong>" + String.Format("{0} ({1:dd MMMM yyyy HH':'mm 'GMT'})", engineVersion,
                                         vrLastModified.EffectiveValue.ToUniversalTime()) + "</strong>";

        lbldbvs.Text = "<strong>" + String.Format("{0:dd MMMM yyyy HH':'mm 'GMT'}",
                                        dbLastModified.EffectiveValue.ToUniversalTime()) + "</strong>";

        lbllastchecked.Text = "<strong>" + String.Format("{0:dd MMMM yyyy HH':'mm}", lastChecked.EffectiveValue) + "</strong>";
        if (!String.IsNullOrEmpty(lastCheckedOutcome.EffectiveValue))
            lbllastchecked.Text += "<br />" + Resources.Translation.ExceptionAntispamLastCheckFailed + "<strong>" + lastCheckedOutcome.EffectiveValue + "</strong>";
 
        lblsublastchk.Text = "<strong>" + String.Format("{0:dd MMMM yyyy HH':'mm}", lastChecked_sub.EffectiveValue) + "</strong>";
        if (!String.IsNullOrEmpty(lastCheckedOutcome_sub.EffectiveValue))
            lblsublastchk.Text += "<br />" + Resources.Translation.ExceptionAntispamLastCheckFailed + "<strong>" + lastCheckedOutcome_sub.EffectiveValue + "</strong>";
    }
   
    private void SetGridData(TorlaNorScheduleRuleCollection rc, RadGrid grid, string sessionObj)
    {
        TorlaNorScheduleRuleCollection rcClone = new TorlaNorScheduleRuleCollection();
        for (int i = 0; i < rc.Rules.Count; i++)
        {
            TorlaNorScheduleRule temp = rc.Rules[i];
            TorlaNorScheduleRule tempClone = null;
            TorlaNorScheduleRule.ScheduleRuleDay day = temp.Day;
            if (temp.RuleType == TorlaNorScheduleRule.ScheduleRuleType.FixedTime)
            {
                tempClone = new TorlaNorScheduleRule(temp.FixedTime, day);
            }
            if (temp.RuleType == TorlaNorScheduleRule.ScheduleRuleType.Interval)
            {
                tempClone = new TorlaNorScheduleRule(temp.Interval, temp.IntervalFromTime, temp.IntervalToTime, day);
            }
            if (temp.Day == TorlaNorScheduleRule.ScheduleRuleDay.OneOff && tempClone != null)
            {
                tempClone.OneOffDate = temp.OneOffDate;
            }
            if (tempClone != null)
            {
                tempClone.StartsImmediately = temp.StartsImmediately;
            }

            if (tempClone != null)
            {
                TorlaNorScheduleRule tempResult = rcClone.OverlapWithExistingRules(tempClone);

                if (tempResult == null)
                    rcClone.Add(tempClone);
            }
        }
        Session[sessionObj] = rcClone;
        grid.Rebind();
    }

    protected void RadGrid1_NeedDataSource(Object source, GridNeedDataSourceEventArgs e)
    {

        if (Session["UpdateSch"] == null)
        {
            RadGrid1.DataSource = new List<WebAdmin_ScheduleRuleField>();
            return;
        }

        var rc = Session["UpdateSch"] as TorlaNorScheduleRuleCollection;
        var rules = rc.Rules;
        var list = new List<WebAdmin_ScheduleRuleField>();

        int totalCount = rules.Count;
        int pageIndex = RadGrid1.CurrentPageIndex;
        int pageSize = RadGrid1.PageSize;
     
        int pageDelta = totalCount - (pageIndex*pageSize);
        int factor = pageDelta/pageSize;
        int toadd = factor > 0 ? pageSize : pageDelta;
    
        string volume;
        string when;
        string range;

        int myIndex;  
        if (ShouldApplySortFilterOrGroup1())
        {
            for (myIndex = 0; myIndex < rules.Count; myIndex++)
            {
                volume = null;
                when = null;
                range = null;
                if (rules[myIndex].Day == TorlaNorScheduleRule.ScheduleRuleDay.OneOff)
                {
                    volume = WebAdmin_Setting.GetDate(rules[myIndex].OneOffDate);
                }
                else
                {
                    volume = rules[myIndex].Day.ToString();
                }
                switch (rules[myIndex].RuleType)
                {
                    case TorlaNorScheduleRule.ScheduleRuleType.FixedTime:
                        when = String.Format(Resources.Translation.GeneralLblAt, WebAdmin_Schedule.ToUniversalTimeFormat(rules[myIndex].FixedTime));
                        break;
                    case TorlaNorScheduleRule.ScheduleRuleType.Interval:
                        when = String.Format(Resources.Translation.GeneralLbWhenMinute, rules[myIndex].Interval / 60);
                        range = String.Format("{0} - {1}",
                                  WebAdmin_Schedule.ToUniversalTimeFormat(rules[myIndex].IntervalFromTime), WebAdmin_Schedule.ToUniversalTimeFormat(rules[myIndex].IntervalToTime));
                        break;
                }
                list.Add(new WebAdmin_ScheduleRuleField(WebAdmin_Schedule.GetScheduleDay(volume), when, range, myIndex));
            }
            RadGrid1.VirtualItemCount = totalCount;
            RadGrid1.AllowCustomPaging = false; // important else you'll see the pagedatasource => no gorup no sort no filter etc.
            RadGrid1.DataSource = list;
            return;
        }
        else
        {       
            myIndex = 0;
            int poor = pageIndex*pageSize;
            while (myIndex < toadd)
            {
                volume = null;
                when = null;
                range = null;
                if (rules[poor].Day == TorlaNorScheduleRule.ScheduleRuleDay.OneOff)
                {
                    volume = WebAdmin_Setting.GetDate(rules[poor].OneOffDate);
                }
                else
                {
                    volume = rules[poor].Day.ToString();
                }
                switch (rules[poor].RuleType)
                {
                    case TorlaNorScheduleRule.ScheduleRuleType.FixedTime:
                        when = String.Format(Resources.Translation.GeneralLblAt, WebAdmin_Schedule.ToUniversalTimeFormat(rules[poor].FixedTime));
                        break;
                    case TorlaNorScheduleRule.ScheduleRuleType.Interval:
                        when = String.Format(Resources.Translation.GeneralLbWhenMinute, rules[poor].Interval / 60);
                        range = String.Format("{0} - {1}", WebAdmin_Schedule.ToUniversalTimeFormat(rules[poor].IntervalFromTime), WebAdmin_Schedule.ToUniversalTimeFormat(rules[poor].IntervalToTime));
                        break;
                }
                list.Add(new WebAdmin_ScheduleRuleField(WebAdmin_Schedule.GetScheduleDay(volume), when, range, poor));
                myIndex++;
                poor++; // rule index
            }
            RadGrid1.VirtualItemCount = totalCount;
            RadGrid1.AllowCustomPaging = true;
            RadGrid1.DataSource = list;
            return;
        }
    }

    protected void RadGrid2_NeedDataSource(Object source, GridNeedDataSourceEventArgs e)
    {
        if (Session["PurgeSch"] == null)
        {
            RadGrid2.DataSource = new List<WebAdmin_ScheduleRuleField>();
            return;
        }

        var rc = Session["PurgeSch"] as TorlaNorScheduleRuleCollection;
        var rules = rc.Rules;
        var list = new List<WebAdmin_ScheduleRuleField>();

        int totalCount = rules.Count;
        int pageIndex = RadGrid2.CurrentPageIndex;
        int pageSize = RadGrid2.PageSize;

        int pageDelta = totalCount - (pageIndex*pageSize);
        int factor = pageDelta/pageSize;
        int toadd = factor > 0 ? pageSize : pageDelta;
     
        string volume;
        string when;
        string range;

        int myIndex;  
        if (ShouldApplySortFilterOrGroup2())
        {
            for (myIndex = 0; myIndex < rules.Count; myIndex++)
            {
                volume = null;
                when = null;
                range = null;
                if (rules[myIndex].Day == TorlaNorScheduleRule.ScheduleRuleDay.OneOff)
                {
                    volume = WebAdmin_Setting.GetDate(rules[myIndex].OneOffDate);
                }
                else
                {
                    volume = rules[myIndex].Day.ToString();
                }
                switch (rules[myIndex].RuleType)
                {
                    case TorlaNorScheduleRule.ScheduleRuleType.FixedTime:
                        when = String.Format(Resources.Translation.GeneralLblAt, WebAdmin_Schedule.ToUniversalTimeFormat(rules[myIndex].FixedTime));
                        break;
                    case TorlaNorScheduleRule.ScheduleRuleType.Interval:
                        when = String.Format(Resources.Translation.GeneralLbWhenMinute, rules[myIndex].Interval / 60);
                        range = String.Format("{0} - {1}",
                                  WebAdmin_Schedule.ToUniversalTimeFormat(rules[myIndex].IntervalFromTime), WebAdmin_Schedule.ToUniversalTimeFormat(rules[myIndex].IntervalToTime));
                        break;
                }
                list.Add(new WebAdmin_ScheduleRuleField(WebAdmin_Schedule.GetScheduleDay(volume), when, range, myIndex));
            }
            RadGrid2.VirtualItemCount = totalCount;
            RadGrid2.AllowCustomPaging = false; // important else you'll see the pagedatasource => no gorup no sort no filter etc.
            RadGrid2.DataSource = list;
            return;
        }
        else
        {
            myIndex = 0;
            int poor = pageIndex*pageSize;
            while (myIndex < toadd)
            {
                volume = null;
                when = null;
                range = null;
                if (rules[poor].Day == TorlaNorScheduleRule.ScheduleRuleDay.OneOff)
                {
                    volume = WebAdmin_Setting.GetDate(rules[poor].OneOffDate);
                }
                else
                {
                    volume = rules[poor].Day.ToString();
                }
                switch (rules[poor].RuleType)
                {
                    case TorlaNorScheduleRule.ScheduleRuleType.FixedTime:
                        when = String.Format(Resources.Translation.GeneralLblAt, WebAdmin_Schedule.ToUniversalTimeFormat(rules[poor].FixedTime));
                        break;
                    case TorlaNorScheduleRule.ScheduleRuleType.Interval:
                        when = String.Format(Resources.Translation.GeneralLbWhenMinute, rules[poor].Interval / 60);
                        range = String.Format("{0} - {1}", WebAdmin_Schedule.ToUniversalTimeFormat(rules[poor].IntervalFromTime), WebAdmin_Schedule.ToUniversalTimeFormat(rules[poor].IntervalToTime));
                        break;
                }
                list.Add(new WebAdmin_ScheduleRuleField(WebAdmin_Schedule.GetScheduleDay(volume), when, range, poor));
                myIndex++;
                poor++; // rule index
            }
            RadGrid2.VirtualItemCount = totalCount;
            RadGrid2.AllowCustomPaging = true;
            RadGrid2.DataSource = list;
        }
    }

    protected void RadGrid1_DataBound(object sender, EventArgs e)
    {
        if (RadGrid1.Items.Count < 1)
        {
            if (RadGrid1.SelectedIndexes.Count > 0)
                RadGrid1.SelectedIndexes.Clear();
        }
        else
        {
            if (RadGrid1.SelectedIndexes.Count < 1)
                RadGrid1.SelectedIndexes.Add(0);
        }
    }
    protected void RadGrid2_DataBound(object sender, EventArgs e)
    {
        if (RadGrid2.Items.Count < 1)
        {
            if (RadGrid2.SelectedIndexes.Count > 0)
                RadGrid2.SelectedIndexes.Clear();
        }
        else
        {
            if (RadGrid2.SelectedIndexes.Count < 1)
                RadGrid2.SelectedIndexes.Add(0);
        }
    }

    protected void RadGrid1_GroupsChanging(object source, GridGroupsChangingEventArgs e)
    {
        isGrouping1 = true;
        if (e.Action == GridGroupsChangingAction.Ungroup && RadGrid1.CurrentPageIndex > 0)
        {
            isGrouping1 = false;
        }
    }
    protected void RadGrid2_GroupsChanging(object source, GridGroupsChangingEventArgs e)
    {
        isGrouping2 = true;
        if (e.Action == GridGroupsChangingAction.Ungroup && RadGrid2.CurrentPageIndex > 0)
        {
            isGrouping2 = false;
        }
    }


    public bool ShouldApplySortFilterOrGroup1()
    {
        return RadGrid1.MasterTableView.FilterExpression != "" ||
            (RadGrid1.MasterTableView.GroupByExpressions.Count > 0) || isGrouping1 || RadGrid1.MasterTableView.SortExpressions.Count > 0;
    }
    public bool ShouldApplySortFilterOrGroup2()
    {
        return RadGrid2.MasterTableView.FilterExpression != "" ||
            (RadGrid2.MasterTableView.GroupByExpressions.Count > 0) || isGrouping2 || RadGrid2.MasterTableView.SortExpressions.Count > 0;
    }
  
    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        if (string.IsNullOrEmpty(e.Argument))
        {
            return;
        }
        switch (e.Argument)
        {
            case "Delete1":
                DeleteData(RadGrid1, "UpdateSch");
                return;

            case "Delete2":
                DeleteData(RadGrid2, "PurgeSch");
                return;

            case "RebindAndNavigate1":
                {
                    if (RadGrid1.Items.Count == RadGrid1.PageSize)
                    {
                        RadGrid1.MasterTableView.CurrentPageIndex = RadGrid1.MasterTableView.CurrentPageIndex + 1;
                    }
                    ViewState["UpdateSchChanged"] = true;
                    RadGrid1.Rebind();
                    break;
                }
            case "RebindAndNavigate2":
                {
                    if (RadGrid2.Items.Count == RadGrid2.PageSize)
                    {
                        RadGrid2.MasterTableView.CurrentPageIndex = RadGrid2.MasterTableView.CurrentPageIndex + 1;
                    }
                    ViewState["PurgeSchChanged"] = true;
                    RadGrid2.Rebind();
                    break;
                }

            case "DisableGrid1":
                RadGrid1.Enabled = false;
                chklocked1.Value = "locked";
                sinfo7.EnableInheriting = false;
                sinfo7.EnableVisible = false;
                sinfo7.EnableApply = false;
                break;
            case "DisableGrid2":
                RadGrid2.Enabled = false;
                chklocked2.Value = "locked";
                sinfo11.EnableInheriting = false;
                sinfo11.EnableVisible = false;
                sinfo11.EnableApply = false;
                break;
            case "EnableGrid1":
                RadGrid1.Enabled = true;
                chklocked1.Value = "";
                sinfo7.EnableInheriting = false;
                sinfo7.EnableVisible = true;
                sinfo7.EnableApply = true;
                break;
            case "EnableGrid2":
                RadGrid2.Enabled = true;
                chklocked2.Value = "";
                sinfo11.EnableInheriting = false;
                sinfo11.EnableVisible = true;
                sinfo11.EnableApply = true;
                break;
            case "Rebind1":
                {
                    ViewState["UpdateSchChanged"] = true; // After a rebind from Import/Export RadGrid => Changed.
                    RadGrid1.Rebind();
                    break;
                }
            case "Rebind2":
                {
                    ViewState["PurgeSchChanged"] = true; // After a rebind from Import/Export RadGrid => Changed.
                    RadGrid2.Rebind();
                    break;
                }
            case "RebindGrid1":
                RefreshData("UpdateSch", "Antispam Update Schedule");
                RadGrid1.Rebind();
                break;
            case "RebindGrid2":
                RefreshData("PurgeSch", "Antispam Purge Schedule");
                RadGrid2.Rebind();
                break;
            case "SaveCurrent1":
                SaveAntispam();
                SetData();
                break;              
        }
    }

    private void DeleteData(RadGrid grid, string sessionObj)
    {
        if (Session[sessionObj] == null) return;
        int cc = 0;
        List<int> indexes = new List<int>();
        var rc = Session[sessionObj] as TorlaNorScheduleRuleCollection;
        for (int i = 0; i < grid.SelectedItems.Count; i++)
        {
            GridItem Item = grid.SelectedItems[i];
            String clientId = Item.OwnerTableView.DataKeyValues[Item.ItemIndex]["Index"].ToString();
            int index2Del = Convert.ToInt32(clientId);
            indexes.Add(index2Del);
        }
        indexes.Sort();
        for (int i = 0; i < indexes.Count; i++)
        {
            var d = false;
            var index2Del = indexes[i];
            if (cc == 0)
            {
               d = rc.Delete(rc.Rules[index2Del]);
            }
            else
            {
              d = rc.Delete(rc.Rules[index2Del - cc]);
            }
            if (d)
            {
                cc++;
            }
        }
        if (cc > 0)
        {
            if (cc == grid.Items.Count)
            {
                if (grid.MasterTableView.CurrentPageIndex != 0)
                    grid.MasterTableView.CurrentPageIndex = grid.MasterTableView.CurrentPageIndex - 1;
                else
                    grid.MasterTableView.CurrentPageIndex = 0;
            }
            ViewState[sessionObj + "Changed"] = true;
            grid.Rebind();
        }
    }
    private void RefreshData(string sessionObj, string fieldName)
    {
        TorlaNorConfigManager TorlaNorConfigManager = WebAdmin_Config.ConfigManager;
        if (TorlaNorConfigManager == null)
            return;
        TorlaNorSettingField<TorlaNorScheduleRuleCollection> sch =
       TorlaNorConfigManager.Settings.GetSettingField<TorlaNorScheduleRuleCollection>(fieldName);

        if (Session[sessionObj] != null)
            (Session[sessionObj] as TorlaNorScheduleRuleCollection).Clear();

        TorlaNorScheduleRuleCollection rcClone = new TorlaNorScheduleRuleCollection();
        for (int i = 0; i < sch.EffectiveValue.Rules.Count; i++)
        {
            TorlaNorScheduleRule temp = sch.EffectiveValue.Rules[i];
            TorlaNorScheduleRule tempClone = null;
            TorlaNorScheduleRule.ScheduleRuleDay day = temp.Day;
            if (temp.RuleType == TorlaNorScheduleRule.ScheduleRuleType.FixedTime)
            {
                tempClone = new TorlaNorScheduleRule(temp.FixedTime, day);
            }
            if (temp.RuleType == TorlaNorScheduleRule.ScheduleRuleType.Interval)
            {
                tempClone = new TorlaNorScheduleRule(temp.Interval, temp.IntervalFromTime, temp.IntervalToTime, day);
            }
            if (temp.Day == TorlaNorScheduleRule.ScheduleRuleDay.OneOff && tempClone != null)
            {
                tempClone.OneOffDate = temp.OneOffDate;
            }
            if (tempClone != null)
            {
                tempClone.StartsImmediately = temp.StartsImmediately;
            }

            if (tempClone != null)
            {
                TorlaNorScheduleRule tempResult = rcClone.OverlapWithExistingRules(tempClone);

                if (tempResult == null)
                    rcClone.Add(tempClone);
            }
        }
        Session[sessionObj] = rcClone;
        ViewState[sessionObj + "Changed"] = false;
    }
 
    private void SaveAntispam()
    {
        TorlaNorConfigManager TorlaNorConfigManager = WebAdmin_Config.ConfigManager;
        if (TorlaNorConfigManager == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionConfigureNotFound + "');");
            return;
        }

        TorlaNorSettingField<bool> enabled =
          TorlaNorConfigManager.Settings.GetSettingField<bool>("Antispam Enabled");
        TorlaNorSettingField<bool> enabled_ud =
            TorlaNorConfigManager.Settings.GetSettingField<bool>("Antispam Update Enabled");
        TorlaNorSettingField<TorlaNorScheduleRuleCollection> sch =
            TorlaNorConfigManager.Settings.GetSettingField<TorlaNorScheduleRuleCollection>("Antispam Update Schedule");
        TorlaNorSettingField<bool> enabled_pg =
           TorlaNorConfigManager.Settings.GetSettingField<bool>("Antispam Purge Enabled");
        TorlaNorSettingField<TorlaNorScheduleRuleCollection> sch_pg =
        TorlaNorConfigManager.Settings.GetSettingField<TorlaNorScheduleRuleCollection>("Antispam Purge Schedule");
        TorlaNorSettingField<bool> enabledLogging_pg =
        TorlaNorConfigManager.Settings.GetSettingField<bool>("Antispam Purge Logging Enabled");
        TorlaNorSettingField<ushort> dayscount_pg =
            TorlaNorConfigManager.Settings.GetSettingField<ushort>("Antispam Purge Days To Keep");
        TorlaNorSettingField<bool> russian_scan =
            TorlaNorConfigManager.Settings.GetSettingField<bool>("Antispam Scan Block Russian");
        TorlaNorSettingField<bool> cjk_scan =
            TorlaNorConfigManager.Settings.GetSettingField<bool>("Antispam Scan Block Cjk");
        TorlaNorSettingField<bool> nondelivery_scan =
            TorlaNorConfigManager.Settings.GetSettingField<bool>("Antispam Scan Allow Non Delivery");
        TorlaNorSettingField<int> maxsize_scan =
            TorlaNorConfigManager.Settings.GetSettingField<int>("Antispam Scan Max Size");
        TorlaNorSettingField<byte> direction_scan =
            TorlaNorConfigManager.Settings.GetSettingField<byte>("Antispam Scan Direction");

        bool tmpenabled = enabled.SettingValue;
        bool tmpenabled_ud = enabled_ud.SettingValue;
        TorlaNorScheduleRuleCollection tmpsch = null;
        bool tmpenabled_pg = enabled_pg.SettingValue;
        TorlaNorScheduleRuleCollection tmpsch_pg = null;
        bool tmpenabledLogging_pg = enabledLogging_pg.SettingValue;
        ushort tmpdayscount_pg = dayscount_pg.SettingValue;
        bool tmprussian_scan = russian_scan.SettingValue;
        bool tmpcjk_scan = cjk_scan.SettingValue;
        bool tmpnondelivery_scan = nondelivery_scan.SettingValue;
        int tmpmaxsize_scan = maxsize_scan.SettingValue;
        byte tmpdirection_scan = direction_scan.SettingValue;

        bool locked = enabled.Locked;
        bool locked_ud = enabled_ud.Locked;
        bool locked_sch = sch.Locked;
        bool locked_pg = enabled_pg.Locked;
        bool locked_sch_pg = sch_pg.Locked;
        bool locked_log_pg = enabledLogging_pg.Locked;
        bool locked_days_pg = dayscount_pg.Locked;
        bool locked_russian_scan = russian_scan.Locked;
        bool locked_cjk_scan = cjk_scan.Locked;
        bool locked_nondelivery_scan = nondelivery_scan.Locked;
        bool locked_maxsize_scan = maxsize_scan.Locked;
        bool locked_direction_scan = direction_scan.Locked;

        bool visible = enabled.Visible;
        bool visible_ud = enabled_ud.Visible;
        bool visible_sch = sch.Visible;
        bool visible_pg = enabled_pg.Visible;
        bool visible_sch_pg = sch_pg.Visible;
        bool visible_log_pg = enabledLogging_pg.Visible;
        bool visible_days_pg = dayscount_pg.Visible;
        bool visible_russian_scan = russian_scan.Visible;
        bool visible_cjk_scan = cjk_scan.Visible;
        bool visible_nondelivery_scan = nondelivery_scan.Visible;
        bool visible_maxsize_scan = maxsize_scan.Visible;
        bool visible_direction_scan = direction_scan.Visible;

        string lockedby = enabled.LockedBy;
        string lockedby_ud = enabled_ud.LockedBy;
        string lockedby_sch = sch.LockedBy;
        string lockedby_pg = enabled_pg.LockedBy;
        string lockedby_sch_pg = sch_pg.LockedBy;
        string lockedby_log_pg = enabledLogging_pg.LockedBy;
        string lockedby_days_pg = dayscount_pg.LockedBy;
        string lockedby_russian_scan = russian_scan.LockedBy;
        string lockedby_cjk_scan = cjk_scan.LockedBy;
        string lockedby_nondelivery_scan = nondelivery_scan.LockedBy;
        string lockedby_maxsize_scan = maxsize_scan.LockedBy;
        string lockedby_direction_scan = direction_scan.LockedBy;

        try
        {
            tmpsch = new TorlaNorScheduleRuleCollection(sch.EffectiveValue); // save
            tmpsch_pg = new TorlaNorScheduleRuleCollection(sch_pg.EffectiveValue); // save

            ChangeSetting<bool>(enabled, sinfo1, chken_hiddeninp.Value == "checked", true);
            ChangeSetting<bool>(enabled_ud, sinfo6, chkupdateen_hiddeninp.Value == "checked", true);
            ChangeSetting(sch, sinfo7, "UpdateSch");
            ChangeSetting<bool>(enabled_pg, sinfo10, chkpurgeen_hiddeninp.Value == "checked", true);
            ChangeSetting(sch_pg, sinfo11, "PurgeSch");
            ChangeSetting<bool>(enabledLogging_pg, sinfo12, chkpurgelogen_hiddeninp.Value == "checked", false);
            ushort daystokeep = String.IsNullOrEmpty(txtdaystokeep.Text) ? dayscount_pg.EffectiveValue : Convert.ToUInt16(txtdaystokeep.Text);
            ChangeSetting<ushort>(dayscount_pg, sinfo13, daystokeep, (ushort)7);
            ChangeSetting<bool>(russian_scan, sinfo14, chkscan1_hiddeninp.Value == "checked", true);
            ChangeSetting<bool>(cjk_scan, sinfo15, chkscan2_hiddeninp.Value == "checked", false);
            ChangeSetting<bool>(nondelivery_scan, sinfo16, chkscan3_hiddeninp.Value == "checked", false);
            int maxsize = String.IsNullOrEmpty(txtscanmaxsize.Text) ? maxsize_scan.EffectiveValue : Convert.ToInt32(txtscanmaxsize.Text);
            ChangeSetting<int>(maxsize_scan, sinfo17, maxsize, 1024);

            byte direction = 0;
            if (chksd1_hiddeninp.Value == "checked")
                direction += 1;

            if (chksd2_hiddeninp.Value == "checked")
                direction += 2;

            if (chksd3_hiddeninp.Value == "checked")
                direction += 4;

            if (chksd4_hiddeninp.Value == "checked")
                direction += 8;

            if (chksd5_hiddeninp.Value == "checked")
                direction += 16;

            ChangeSetting<byte>(direction_scan, sinfo18, direction, (byte)8);
            #region "SAVE CONFIG"


            bool isSaved = TorlaNorConfigManager.Settings.Save();


            if (isSaved)
            {
                if (ViewState["UpdateSchChanged"] != null && (bool)ViewState["UpdateSchChanged"])
                {
                    TorlaNorConfigManager.ScheduleManager.UpdateScheduleForATask(
                        "SPAM_UPDATE_SCHEDULED_TASK",
                        sch.EffectiveValue);
                }
                if (ViewState["PurgeSchChanged"] != null && (bool)ViewState["PurgeSchChanged"])
                {
                    TorlaNorConfigManager.ScheduleManager.UpdateScheduleForATask(
                        "MAILBOX_CLEANER_SCHEDULED_TASK",
                        sch_pg.EffectiveValue);
                }
                RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
            }
            else
            {
                throw new Exception(Resources.Translation.ErrMsgUpdatedFailed);
            }

            #endregion
        }
        catch (Exception ex)
        {
            RestoreSetting<bool>(enabled, locked, visible, lockedby, tmpenabled);
            RestoreSetting<bool>(enabled_ud, locked_ud, visible_ud, lockedby_ud, tmpenabled_ud);
            RestoreSetting(sch, locked_sch, visible_sch, lockedby_sch, tmpsch);
            RestoreSetting<bool>(enabled_pg, locked_pg, visible_pg, lockedby_pg, tmpenabled_pg);
            RestoreSetting(sch_pg, locked_sch_pg, visible_sch_pg, lockedby_sch_pg, tmpsch_pg);
            RestoreSetting<bool>(enabledLogging_pg, locked_log_pg, visible_log_pg, lockedby_log_pg, tmpenabledLogging_pg);
            RestoreSetting<ushort>(dayscount_pg, locked_days_pg, visible_days_pg, lockedby_days_pg, tmpdayscount_pg);
            RestoreSetting<bool>(russian_scan, locked_russian_scan, visible_russian_scan, lockedby_russian_scan, tmprussian_scan);
            RestoreSetting<bool>(cjk_scan, locked_cjk_scan, visible_cjk_scan, lockedby_cjk_scan, tmpcjk_scan);
            RestoreSetting<bool>(nondelivery_scan, locked_nondelivery_scan, visible_nondelivery_scan, lockedby_nondelivery_scan, tmpnondelivery_scan);
            RestoreSetting<int>(maxsize_scan, locked_maxsize_scan, visible_maxsize_scan, lockedby_maxsize_scan, tmpmaxsize_scan);
            RestoreSetting<byte>(direction_scan, locked_direction_scan, visible_direction_scan, lockedby_direction_scan, tmpdirection_scan);
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }
    private void ChangeSetting<T>(TorlaNorSettingField<T> s, WebAdmin_Control_SettingInfo sinfo, T val, T defval)
    {
        try
        {
            if (!s.Locked)
            {
                if (sinfo.DefaultChecked)
                {
                    s.SetDefault(defval);
                }
                else
                {
                    s.Visible = sinfo.visible;                
                    if (sinfo.OverridingOrInheriting == true)
                        s.SettingValue = val;
                }
            }

            sinfo.DoLocking<T>(s);

            if (!s.Locked)
            {
                if (sinfo.DefaultChecked)
                {
                    s.SetDefault(defval);
                }
                else
                {
                    s.Visible = sinfo.visible;
                    if (sinfo.OverridingOrInheriting == true)
                        s.SettingValue = val;
                }
            }
        }
        catch (Exception ex) { throw ex; }
    }
    private void ChangeSetting(TorlaNorSettingField<TorlaNorScheduleRuleCollection> s, WebAdmin_Control_SettingInfo sinfo, string sessionObj)
    {
        try
        {
            if (!s.Locked)
            {
                if (sinfo.DefaultChecked)
                {
                    s.SetDefaultProperties();
                    s.SetDefault(new TorlaNorScheduleRuleCollection());
                }
                else
                {
                    s.Visible = sinfo.visible;
                    if (sinfo.OverridingOrInheriting == true)
                        if (Session[sessionObj] != null)
                        {
                            var tmp = Session[sessionObj] as TorlaNorScheduleRuleCollection;
                            s.SettingValue = tmp;
                        }
                }
            }
            sinfo.DoLocking<TorlaNorScheduleRuleCollection>(s);
            if (!s.Locked)
            {
                if (sinfo.DefaultChecked)
                {
                    s.SetDefaultProperties();
                    s.SetDefault(new TorlaNorScheduleRuleCollection());
                }
                else
                {
                    s.Visible = sinfo.visible;
                    if (sinfo.OverridingOrInheriting == true)
                        if (Session[sessionObj] != null)
                        {
                            var tmp = Session[sessionObj] as TorlaNorScheduleRuleCollection;
                            s.SettingValue = tmp;
                        }
                }
            }
        }
        catch (Exception ex) { throw ex; }
    }

    private void RestoreSetting<T>(TorlaNorSettingField<T> s, bool locked, bool visible, string lockedby, T tmp)
    {
        try
        {
            string user = this.Page.User.Identity.Name;
            if (locked && !s.Locked)
            {
                s.Visible = visible;
                s.SettingValue = tmp;
                WebAdmin_Utility.Lock<T>(s, lockedby);
            }
            if (!locked && s.Locked)
            {
                WebAdmin_Utility.Unlock<T>(s, user);
                if (!s.Locked)
                {
                    s.Visible = visible;
                    s.SettingValue = tmp;
                }
            }
            if (!locked && !s.Locked)
            {
                s.Visible = visible;
                s.SettingValue = tmp;
            }
        }
        catch { }
    }
    private void RestoreSetting(TorlaNorSettingField<TorlaNorScheduleRuleCollection> s, bool locked, bool visible,
        string lockedby, TorlaNorScheduleRuleCollection tmp)
    {
        try
        {
            string user = this.Page.User.Identity.Name;
            if (locked && !s.Locked)
            {
                s.Visible = visible;
                s.SettingValue = tmp;
                WebAdmin_Utility.Lock<TorlaNorScheduleRuleCollection>(s, lockedby);
            }
            if (!locked && s.Locked)
            {
                WebAdmin_Utility.Unlock<TorlaNorScheduleRuleCollection>(s, user);
                if (!s.Locked)
                {
                    s.Visible = visible;
                    s.SettingValue = tmp;
                }
            }
            if (!locked && !s.Locked)
            {
                s.Visible = visible;
                s.SettingValue = tmp;
            }
        }
        catch { }
    }
}
