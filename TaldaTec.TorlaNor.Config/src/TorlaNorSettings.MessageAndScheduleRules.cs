/*
 * Saves and loads message rules, date-time settings and schedule rule collections as XML, and
 * holds default folder names, a POP3 header list and an SSL protocol enum. The message-rule savers
 * pick which rule field to use from the runtime subclass: system, domain, group policy or user
 * level. Dates are written as dash-separated day-month-year (with hour-minute-second for date-time
 * settings) and times as hour-minute, so each loader splits on '-' in the same order its saver
 * writes. Several methods catch and discard exceptions, so a bad node or failed write is skipped
 * without notice.
 */
using System;
using System.Data;
using System.Xml;
using System.Collections.Generic;


using TaldaTec.TorlaNor.MessageRules;

namespace TaldaTec.TorlaNor.Config
{
	public partial class TorlaNorSettings : MarshalByRefObject
	{
		#region Consts
		public struct DefaultDir
		{
			public const string STORAGE_ENGINE_PATH	= "Mailbox";
			public const string SMTP_SERVER_SPOOL_PATH	= "SMTPQueue";
			public const string LOGGING_LOGS_PATH = "Logs";
			/// <summary>
			/// Unlike the three names above, which are bare folder names, this default is an
			/// absolute path.
			/// </summary>
			public const string BACKUP_DESTINATION_DIR = "C:\\TorlaNorBackup";
		}

		public struct POP3_DOWNLOAD
		{
			/// <summary>
			/// One comma-separated string of header names, joined by concatenation, with names in
			/// mixed case.
			/// </summary>
			public const string FIELDS_TO_PARSE = "to,cc,received,x-rcpt-to,bcc,"+
				"Apparently-To,Delivered-To,Envelope-Recipients,Apparently-Resent-To,X-Envelope-To,Envelope-To,X-Delivered-To,X-Original-To,X-Rcpt-To,X-Real-To,x-pop3-rcpt";
		}
		#endregion Consts


		#region Functions
		#region Message Rule
		private void SaveMessageRule(XmlWriter writer)
		{
			if(writer == null) {return;}

			// Stays null if this object is none of the four level subclasses; the call below then
			// throws, and the empty catch swallows it.
			TorlaNorSettingField<List<TorlaNorMessageRule>> torlaNorSetting = null;

			if(this is TorlaNorSettingsSystemLevel)
				torlaNorSetting = this.GetSettingField<List<TorlaNorMessageRule>>(MESSAGE_RULE_SYSTEM);
			else if(this is TorlaNorSettingsDomainLevel)
				torlaNorSetting = this.GetSettingField<List<TorlaNorMessageRule>>(MESSAGE_RULE_DOMAIN);
			else if(this is TorlaNorSettingsGroupPolicyLevel)
				torlaNorSetting = this.GetSettingField<List<TorlaNorMessageRule>>(MESSAGE_RULE_GROUP);
			else if(this is TorlaNorSettingsUserLevel)
				torlaNorSetting = this.GetSettingField<List<TorlaNorMessageRule>>(MESSAGE_RULE_USER);

			try
			{
				writer.WriteStartElement("MessageRule");

				// Only the field's metadata goes into the XML stream here; the rule list itself is
				// written to a file by the path overload.
				torlaNorSetting.SaveToFileWithoutSettingValue(writer);

				writer.WriteEndElement();
			}
			catch(Exception){}
		}

		private bool SaveMessageRule(string path)
		{
			bool success = false;

			TorlaNorSettingField<List<TorlaNorMessageRule>> torlaNorSetting = null;

			try
			{
				if(this is TorlaNorSettingsSystemLevel)
					torlaNorSetting = this.GetSettingField<List<TorlaNorMessageRule>>(MESSAGE_RULE_SYSTEM);
				else if(this is TorlaNorSettingsDomainLevel)
					torlaNorSetting = this.GetSettingField<List<TorlaNorMessageRule>>(MESSAGE_RULE_DOMAIN);
				else if(this is TorlaNorSettingsGroupPolicyLevel)
					torlaNorSetting = this.GetSettingField<List<TorlaNorMessageRule>>(MESSAGE_RULE_GROUP);
				else if(this is TorlaNorSettingsUserLevel)
					torlaNorSetting = this.GetSettingField<List<TorlaNorMessageRule>>(MESSAGE_RULE_USER);

				// A null rule list writes nothing yet still reports success; only an exception,
				// including the null field when no level matches, gives false.
				if(torlaNorSetting.SettingValue != null)
					TorlaNorMessageRule.Save(path, torlaNorSetting.SettingValue);

				success = true;
			}
			catch(Exception)
			{
				success = false;
			}

			return success;
		}
		#endregion // Message Rule

		protected void LoadDateTimeSetting(XmlNode s, TorlaNorSettingField<DateTime> setting)
		{
			if(s == null || setting == null) {return;}

			// Element names match those written by SaveDateTimeSetting, so the two must change
			// together.
			setting.SetLockedBy(s["LockedBy"], s["AccessLevel"]);
			// A missing Properties or Value element throws here; unlike the schedule loader,
			// nothing in this method catches it.
			setting.SetProperties(s["Properties"].InnerText);

			string[] timeArr = s["Value"].InnerText.Split('-');
			if(timeArr != null)
			{
				// Six parts are day-month-year-hour-minute-second; three parts give midnight of
				// that day; any other count leaves the existing value untouched.
				if(timeArr.Length == 6)
					setting.SettingValue = new DateTime(
						Convert.ToInt32(timeArr[2]), Convert.ToInt32(timeArr[1]), Convert.ToInt32(timeArr[0]),
						Convert.ToInt32(timeArr[3]), Convert.ToInt32(timeArr[4]), Convert.ToInt32(timeArr[5]));
				else if (timeArr.Length == 3)
					setting.SettingValue = new DateTime(
						Convert.ToInt32(timeArr[2]), Convert.ToInt32(timeArr[1]), Convert.ToInt32(timeArr[0]));
			}
		}

		protected void LoadScheduleRuleSetting(XmlNode s, XmlNodeList nodelist, TorlaNorSettingField<TorlaNorScheduleRuleCollection> setting)
		{
			//--Validate input
			if(s == null || setting == null)
				return;

			// Name is required even though it is not read here, so a node without it leaves the
			// setting fully unchanged.
			if(s["Name"] == null || s["Properties"] == null)
				return;
			//--Initialize the setting
			setting.SetLockedBy(s["LockedBy"], s["AccessLevel"]);
			setting.SetProperties(s["Properties"].InnerText);
			// A null list keeps the current rules; otherwise the collection is cleared and
			// rebuilt, so an empty list removes all rules.
			if(nodelist == null)
				return;
			setting.SettingValue.Clear();
			foreach(System.Xml.XmlNode node in nodelist)
			{
				// A rule node needs Day, StartImmediately, and either FixedTime or Interval, which
				// is what SaveScheduleRuleSetting writes for its two rule types.
				if(node["Day"] != null && ((node["FixedTime"] != null || node["Interval"] != null) && node["StartImmediately"] != null))
				{
					// Errors are caught per node, so one malformed rule is dropped while the rest
					// still load.
					try
					{
						TorlaNorScheduleRule rule = null;
						//Parse the rule
						string dayStr = node["Day"].InnerText;
						// Enum.Parse is case-sensitive here and throws on an unknown day name,
						// which skips the node.
						TorlaNorScheduleRule.ScheduleRuleDay day =
							(TorlaNorScheduleRule.ScheduleRuleDay) Enum.Parse(typeof(TorlaNorScheduleRule.ScheduleRuleDay), dayStr);
						//If fixed rule
						if(node["FixedTime"] != null)
						{
							string[] fixedTimeArr = node["FixedTime"].InnerText.Split('-');
							if(fixedTimeArr != null && fixedTimeArr.Length == 2)
							{
								// Only the time of day matters; "9-30" becomes 09:30 on year 1,
								// month 1, day 1.
								DateTime fixedTime = new DateTime(1, 1, 1, Convert.ToInt32(fixedTimeArr[0]), Convert.ToInt32(fixedTimeArr[1]), 0);
								//and the value is proper, then create the calss
								rule = new TorlaNorScheduleRule(fixedTime, day);
							}
						}
						// If a node holds both a valid FixedTime and a valid Interval, the
						// interval rule replaces the fixed one.
						if(node["Interval"] != null)
						{
							int interval = Convert.ToInt32(node["Interval"].InnerText);
							// An interval without both bounds builds no rule, so the node is
							// dropped.
							if(node["IntervalFromTime"] != null && node["IntervalToTime"] != null)
							{
								string[] fromTimeArr = node["IntervalFromTime"].InnerText.Split('-');
								string[] toTimeArr = node["IntervalToTime"].InnerText.Split('-');
								if(fromTimeArr != null && fromTimeArr.Length == 2
									&& toTimeArr != null && toTimeArr.Length == 2)
								{
									DateTime fromTime = new DateTime(1, 1, 1, Convert.ToInt32(fromTimeArr[0]), Convert.ToInt32(fromTimeArr[1]), 0);
									DateTime toTime = new DateTime(1, 1, 1, Convert.ToInt32(toTimeArr[0]), Convert.ToInt32(toTimeArr[1]), 0);
									//and the value is proper, then create the calss
									rule = new TorlaNorScheduleRule(interval, fromTime, toTime, day);
								}
							}
						}
						// OneOffDate is read in day-month-year order and only for OneOff days;
						// with no rule built, it is ignored.
						if (day == TorlaNorScheduleRule.ScheduleRuleDay.OneOff && node["OneOffDate"] != null)
						{
							string[] oneOffDateArr = node["OneOffDate"].InnerText.Split('-');
							if (oneOffDateArr != null && oneOffDateArr.Length == 3)
							{
								DateTime oneOffDate = new DateTime(Convert.ToInt32(oneOffDateArr[2]), Convert.ToInt32(oneOffDateArr[1]), Convert.ToInt32(oneOffDateArr[0]));
								if (rule != null)
									rule.OneOffDate = oneOffDate;
							}
						}
						// Convert.ToBoolean accepts "true"/"false" in any case, which covers what
						// XmlWriter.WriteValue(bool) writes.
						bool startsImmediately = Convert.ToBoolean(node["StartImmediately"].InnerText);
						if(rule != null)
							rule.StartsImmediately = startsImmediately;
						//Add the rule if it was sucessfully converted
						if(rule != null)
							setting.SettingValue.Add(rule);
					}
					catch(Exception){}
				}
			}
		}

		protected void SaveDateTimeSetting(XmlWriter writer, TorlaNorSettingField<DateTime> setting)
		{
			if(writer == null)
				return;

			// A null setting throws here; only a null writer is checked.
			int hour = setting.SettingValue.Hour;
			int minute = setting.SettingValue.Minute;
			int second = setting.SettingValue.Second;
			writer.WriteStartElement("Setting");

			writer.WriteElementString("Name", setting.FieldName);
			if(!string.IsNullOrEmpty(setting.LockedBy))
			{
				writer.WriteElementString("LockedBy", setting.LockedBy);
				writer.WriteElementString("AccessLevel", setting.LockedAccessLevel.ToString());
			}
			// Numbers are written unpadded and dash-separated, giving the six parts
			// LoadDateTimeSetting reads back in the same order.
			writer.WriteElementString("Value",
				string.Format("{0}-{1}-{2}-{3}-{4}-{5}", setting.SettingValue.Day, setting.SettingValue.Month, setting.SettingValue.Year, hour, minute, second));
			writer.WriteElementString("Properties", setting.GetProperties());

			writer.WriteEndElement();
		}

		protected void SaveScheduleRuleSetting(XmlWriter writer, TorlaNorSettingField<TorlaNorScheduleRuleCollection> setting, string listName)
		{
			//--Validate input
			if(writer == null || setting.SettingValue == null)
				return;
			try
			{
				//--save defaults
				setting.SaveToFileWithoutSettingValue(writer);
				// With no list name, only the field metadata is written and the rules are left
				// out.
				if(string.IsNullOrEmpty(listName))
					return;
				//--Save setting value
				//Write the list tag
				writer.WriteStartElement(listName);
				//Write the rules
				foreach(TorlaNorScheduleRule rule in setting.SettingValue.Rules)
				{
					//Write the rule tag
					writer.WriteStartElement("Rule");
					//Write the properties
					writer.WriteElementString("Day", rule.Day.ToString());
					// Element order inside a rule does not matter to the loader, which looks each
					// child up by name.
					if (rule.Day == TorlaNorScheduleRule.ScheduleRuleDay.OneOff)
					{
						string oneOffDate = string.Format("{0}-{1}-{2}",
						rule.OneOffDate.Day, rule.OneOffDate.Month, rule.OneOffDate.Year);
						writer.WriteElementString("OneOffDate", oneOffDate);
					}
					// Rule types other than FixedTime and Interval write no timing element, so on
					// load such a rule fails the check and is dropped.
					switch(rule.RuleType)
					{
						case TorlaNorScheduleRule.ScheduleRuleType.FixedTime:
							string timeStr = string.Format("{0}-{1}", rule.FixedTime.Hour, rule.FixedTime.Minute);
							writer.WriteElementString("FixedTime", timeStr);
							break;
						case TorlaNorScheduleRule.ScheduleRuleType.Interval:
							writer.WriteElementString("Interval", string.Format("{0}", rule.Interval));
							string fromTimeStr = string.Format("{0}-{1}", rule.IntervalFromTime.Hour, rule.IntervalFromTime.Minute);
							writer.WriteElementString("IntervalFromTime", fromTimeStr);
							string toTimeStr = string.Format("{0}-{1}", rule.IntervalToTime.Hour, rule.IntervalToTime.Minute);
							writer.WriteElementString("IntervalToTime", toTimeStr);
							break;
					}
					// WriteValue writes the bool in XML form, which Convert.ToBoolean reads back.
					writer.WriteStartElement("StartImmediately");
						writer.WriteValue(rule.StartsImmediately);
					writer.WriteEndElement();
					//Close the rule tag
					writer.WriteEndElement();
				}
				//Close the list tag
				writer.WriteEndElement();
			}
			catch(Exception){}
		}

		#region encryption and decryption functions
		/// <summary>
		/// This function encrypts the given string
		/// </summary>
		/// <param name="val">value to encrypt</param>
		/// <returns>encrypted string</returns>
		private string GetEncryptedSettingValue(string val)
		{
			// Null or empty values pass through unchanged; only non-empty text goes through
			// TorlaNorUser.EP.
			if(!string.IsNullOrEmpty(val))
			{
				string result = TorlaNorUser.EP(val, TorlaNorConfigManager.ADMIN);
				return result;
			}
			return val;
		}

		/// <summary>
		/// This method decrypts the given string
		/// </summary>
		/// <param name="val">value to decrypt</param>
		/// <returns>decrypted string</returns>
		private string GetDecryptedSettingValue(string val)
		{
			// Mirrors GetEncryptedSettingValue: null or empty values are returned as they are, and
			// TorlaNorUser.DP gets the same ADMIN argument.
			if(!string.IsNullOrEmpty(val))
			{
				string result = TorlaNorUser.DP(val, TorlaNorConfigManager.ADMIN);
				return result;
			}
			return val;
		}
		#endregion // encryption and decryption functions

		#endregion // functions

		#region usefull types
		/// <summary>
		/// Specifies the various SSL protocols supported
		/// </summary>
		public enum SSL_PROTOCOL
		{
			/// <summary>
			/// SSL protocol will be applied when connecting to POP3 server
			/// </summary>
			POP3,
			/// <summary>
			/// SSL protocol will be applied when connecting to IMAP server
			/// </summary>
			IMAP,
			/// <summary>
			/// SSL protocol will be applied when connecting to SMTP server
			/// </summary>
			SMTP
		}
		#endregion // usefull typess
	} // END: class TorlaNorSettings
}
