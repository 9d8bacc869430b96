/*
 * Code-behind for a scheduling dialog. On the first load it fills an hour combo and an interval
 * combo. Validators require a picked date and at least one interval. The save handler calls
 * AddScanActionSchedule with type 2 when opt1 is checked, using the hour and minute from
 * txtfixedtime, and with type 3 otherwise, using the hour from DropDownDay and the minutes from
 * DropDownInterval. It then turns the result code into a localized message, logs it and queues an
 * AJAX alert.
 */
using System;
using System.Web.UI.WebControls;
using InterScanWebManager;

public partial class WebAdmin_Setting_InsertAntispamSch : PageBase
{
	protected void Page_Load(object sender, EventArgs e)
	{
		if (!Page.IsPostBack)
		{
			// Values are zero-padded to two digits so they match the "08" default below; for
			// example i=7 gives value "07" and text "07" plus the localized hour label.
			for (int i = 0; i < 24; i++)
			{
				Telerik.Web.UI.RadComboBoxItem item = new Telerik.Web.UI.RadComboBoxItem();
				item.Value = i < 10 ? "0" + i : i.ToString();
				item.Text = i == 0 ? "00 " + GetGlobalResourceObject("Translation", "GeneralLblHour") : i < 10 ? "0" + i + " " + GetGlobalResourceObject("Translation", "GeneralLblHour") : i + " " + GetGlobalResourceObject("Translation", "GeneralLblHour");
				DropDownDay.Items.Add(item);
			}
			DropDownDay.SelectedValue = "08";

			Telerik.Web.UI.RadComboBoxItem item1 = new Telerik.Web.UI.RadComboBoxItem();
			// Preselects the 1-minute entry so the interval combo always has a selection on first
			// display.
			item1.Selected = true;
			item1.Value = "1";
			item1.Text = GetGlobalResourceObject("Translation", "GeneralLblMinute_48").ToString();
			DropDownInterval.Items.Add(item1);

			Telerik.Web.UI.RadComboBoxItem item2 = new Telerik.Web.UI.RadComboBoxItem();
			item2.Value = "15";
			item2.Text = GetGlobalResourceObject("Translation", "GeneralLblMinute_24").ToString();
			DropDownInterval.Items.Add(item2);

			Telerik.Web.UI.RadComboBoxItem item3 = new Telerik.Web.UI.RadComboBoxItem();
			item3.Value = "30";
			item3.Text = GetGlobalResourceObject("Translation", "GeneralLblMinute_16").ToString();
			DropDownInterval.Items.Add(item3);

			Telerik.Web.UI.RadComboBoxItem item4 = new Telerik.Web.UI.RadComboBoxItem();
			item4.Value = "60";
			item4.Text = GetGlobalResourceObject("Translation", "GeneralLblHour_12").ToString();
			DropDownInterval.Items.Add(item4);

			Telerik.Web.UI.RadComboBoxItem item5 = new Telerik.Web.UI.RadComboBoxItem();
			item5.Value = "120";
			item5.Text = GetGlobalResourceObject("Translation", "GeneralLblHour_2").ToString();
			DropDownInterval.Items.Add(item5);

			Telerik.Web.UI.RadComboBoxItem item6 = new Telerik.Web.UI.RadComboBoxItem();
			item6.Value = "360";
			item6.Text = GetGlobalResourceObject("Translation", "GeneralLblHour_6").ToString();
			DropDownInterval.Items.Add(item6);
		}
	}


	protected void CheckDate(object sender, ServerValidateEventArgs e)
	{
		// The save handler dereferences SelectedDate.Value, so a missing date has to fail
		// validation first.
		e.IsValid = RadDatePicker1.SelectedDate != null;
	}

	protected void CheckInterval(object sender, ServerValidateEventArgs e)
	{
		e.IsValid = DropDownInterval.Items.Count > 0;
	}

	protected string convertTime(string time)
	{
		// Pads a time whose colon is not at index 2, so "9:30" becomes "09:30"; input already
		// padded, like "09:30", is returned unchanged.
		return time.IndexOf(":") == 2 ? time : "0" + time;
	}

	protected string generatePolicyName()
	{
		// Timestamp down to tenths of a second, such as schedule_202401011230455.
		return "schedule_" + DateTime.Now.ToString("yyyyMMddHHmmssf");
	}

	protected void cmdsave_Click(object sender, EventArgs e)
	{
		// Stops without saving if a script is already queued for this response, so at most one
		// result alert is sent per request.
		if (RadAjaxManager1.ResponseScripts.Count > 0)
		{
			return;
		}

		String retMsg = GetGlobalResourceObject("Translation", "GeneralMsgResult19").ToString();
		int result = 0;

		if (opt1.Checked)
		{
			// The first four characters of the text are read as HHmm, so "0930" gives hour 9 and
			// minute 30.
			String hour = txtfixedtime.Text.Substring(0, 2);
			// The weekday comes from the picked date; the Enum.ToObject cast yields that same
			// DayOfWeek.
			result = this.getWS().AddScanActionSchedule(this.cm.getDevice(), 2, (DayOfWeek)Enum.ToObject(typeof(DayOfWeek),((int)RadDatePicker1.SelectedDate.Value.DayOfWeek)), Convert.ToInt32(hour), Convert.ToInt32(txtfixedtime.Text.Substring(2, 2)));

		}
		else
		{
			String[] arrSelectedDate = null;
			if (DropDownDay.SelectedValue.Contains(":"))
			{
				arrSelectedDate = DropDownDay.SelectedValue.Split(':');
			}
			else
			{
				arrSelectedDate = DropDownDay.SelectedValue.Split(':');

			}
			// Split returns the whole value when it has no colon, so "08" gives 8, and "00" is
			// sent as 0.
			String date = arrSelectedDate[0] == "00" ? "0" : arrSelectedDate[0];
			result = this.getWS().AddScanActionSchedule(this.cm.getDevice(), 3, (DayOfWeek)Enum.ToObject(typeof(DayOfWeek),((int)RadDatePicker1.SelectedDate.Value.DayOfWeek)), Convert.ToInt32(date), Convert.ToInt32(DropDownInterval.SelectedValue));
		}
		// Codes 0 to 3 each have their own message, and any other code falls back to
		// GeneralMsgResult19; every outcome is logged with the same type 2.
		switch (result)
		{
			case 0:
				retMsg = GetGlobalResourceObject("Translation", "GeneralMsgResult08").ToString();
				this.getUIHelper().sendManualLog(ref cm, 2, retMsg);
				break;
			case 1:
				retMsg = GetGlobalResourceObject("Translation", "GeneralMsgResult01").ToString();
				this.getUIHelper().sendManualLog(ref cm, 2, retMsg);
				break;

			case 2:
				retMsg = GetGlobalResourceObject("Translation", "GeneralMsgResult02").ToString();
				this.getUIHelper().sendManualLog(ref cm, 2, retMsg);
				break;
			case 3:
                retMsg = GetGlobalResourceObject("Translation", "GeneralMsgResult03").ToString();
				this.getUIHelper().sendManualLog(ref cm, 2, retMsg);
				break;
			default:
            retMsg = GetGlobalResourceObject("Translation","GeneralMsgResult19").ToString();
				this.getUIHelper().sendManualLog(ref cm, 2, retMsg);
				break;
		}        
		// After a save, the cancel button is relabeled and rewired to close the window; the alert
		// shows retMsg inside a single-quoted script string.
		cmdcancel.Value = GetGlobalResourceObject("Translation", "GeneralLblSvrClose").ToString();
		cmdcancel.Attributes.Remove("onclick");
		cmdcancel.Attributes.Add("onclick", "CloseWindows();");
		RadAjaxManager1.ResponseScripts.Add("AlertMessage('" + retMsg + "');");
	}
}
