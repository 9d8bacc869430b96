/*
 * Shows and saves seven POP3 download settings held by the shared config manager. Page_Load sends
 * anyone who is not a system admin to the logout page. On first load, SetData fills the text
 * boxes, the checkbox and seven setting-info controls from each field's effective value and lock
 * state. An AJAX request with the argument "SaveCurrent1" runs SavePOP3Download, which snapshots
 * each field, applies the form through ChangeSetting and saves. If any step throws, RestoreSetting
 * puts every snapshot back, and SetData then reloads the form from the config either way.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;
using TaldaTec.TorlaNor.CertMgmnt;
using TaldaTec.TorlaNor.Config;
using Resources;


    public partial class WebAdmin_Setting_POP3Download : CommonPage
    {
        #region Methods

        protected void Page_Load(object sender, EventArgs e)
        {
            // The redirect passes true to end the response, so nothing below runs for a user
            // without the system admin level.
            if (WebAdmin_Utility.GetPermissionLevel(Page.User.Identity.Name) != TorlaNorUser.AccessLevel.SystemAdmin)
                Response.Redirect("~/Logout.aspx", true);
            // Controls are filled only on the first GET. On postbacks they keep what the user
            // typed, which SavePOP3Download reads.
            if (!IsPostBack)
            {
                SetData();
            }
        }

        private void SetData()
        {
            TorlaNorConfigManager configManager = WebAdmin_Config.ConfigManager;

            // With no config manager the form stays unfilled and no message is shown. The save
            // path reports this case instead.
            if (configManager == null)
                return;
            
            // These setting names must match the ones looked up in SavePOP3Download, because both
            // methods work on the same seven fields.
            TorlaNorSettingField<int> max_concurrent_count = configManager.Settings.GetSettingField<int>("POP3 Download Max Concurrent Download");
            TorlaNorSettingField<int> retry_count = configManager.Settings.GetSettingField<int>("POP3 Download Connection Retry");
            TorlaNorSettingField<int> retry = configManager.Settings.GetSettingField<int>("POP3 Download Retry Time");
            TorlaNorSettingField<int> time_out = configManager.Settings.GetSettingField<int>("POP3 Download Time Out");
            TorlaNorSettingField<string> fields_to_parse = configManager.Settings.GetSettingField<string>("POP3 Download Fields To Parse");
            TorlaNorSettingField<int> no_of_messages = configManager.Settings.GetSettingField<int>("POP3 Download No Of Messages");
            TorlaNorSettingField<bool> msg_id_duplicate_check = configManager.Settings.GetSettingField<bool>("POP3 Download Msg ID Duplicate Check");

            // The effective value is shown here, while the save path snapshots SettingValue. A
            // locked field is shown disabled so its box cannot be edited.
            txtmaxcd.Text = max_concurrent_count.EffectiveValue.ToString();
            txtmaxcd.Enabled = !max_concurrent_count.Locked;
            
            txtconretry.Text = retry_count.EffectiveValue.ToString();
            txtconretry.Enabled = !retry_count.Locked;

            txtretrytime.Text = retry.EffectiveValue.ToString();
            txtretrytime.Enabled = !retry.Locked;

            txttimeout.Text = time_out.EffectiveValue.ToString();
            txttimeout.Enabled = !time_out.Locked;

            txtftp.Text = fields_to_parse.EffectiveValue;
            txtftp.Enabled = !fields_to_parse.Locked;

            txtnumofmsg.Text = no_of_messages.EffectiveValue.ToString();
            txtnumofmsg.Enabled = !no_of_messages.Locked;

            chkdup.Checked = msg_id_duplicate_check.EffectiveValue;
            // The hidden input mirrors the checkbox as "checked" or null. SavePOP3Download reads
            // this input rather than the checkbox to decide the new value.
            chkdup_hiddeninp.Value = chkdup.Checked ? "checked" : null;
            chkdup.Disabled = msg_id_duplicate_check.Locked;
            lblchkdup.Disabled = msg_id_duplicate_check.Locked;

            sinfo1.SetSetting(max_concurrent_count);
            // Inheriting and apply are turned off on all seven info controls. Locking is offered
            // only where CanAccessLock allows it for the current user name.
            sinfo1.EnableInheriting = false;
            sinfo1.EnableApply = false;
            sinfo1.EnableLock = WebAdmin_Utility.CanAccessLock<int>(max_concurrent_count, Page.User.Identity.Name);
            sinfo2.SetSetting(retry_count);
            sinfo2.EnableInheriting = false;
            sinfo2.EnableApply = false;
            sinfo2.EnableLock = WebAdmin_Utility.CanAccessLock<int>(retry_count, Page.User.Identity.Name);
            sinfo3.SetSetting(retry);
            sinfo3.EnableInheriting = false;
            sinfo3.EnableApply = false;
            sinfo3.EnableLock = WebAdmin_Utility.CanAccessLock<int>(retry, Page.User.Identity.Name);
            sinfo4.SetSetting(time_out);
            sinfo4.EnableInheriting = false;
            sinfo4.EnableApply = false;
            sinfo4.EnableLock = WebAdmin_Utility.CanAccessLock<int>(time_out, Page.User.Identity.Name);
            sinfo5.SetSetting(fields_to_parse);
            sinfo5.EnableInheriting = false;
            sinfo5.EnableApply = false;
            sinfo5.EnableLock = WebAdmin_Utility.CanAccessLock<string>(fields_to_parse, Page.User.Identity.Name);
            sinfo6.SetSetting(no_of_messages);
            sinfo6.EnableInheriting = false;
            sinfo6.EnableApply = false;
            sinfo6.EnableLock = WebAdmin_Utility.CanAccessLock<int>(no_of_messages, Page.User.Identity.Name);
            sinfo7.SetSetting(msg_id_duplicate_check);
            sinfo7.EnableInheriting = false;
            sinfo7.EnableApply = false;
            sinfo7.EnableLock = WebAdmin_Utility.CanAccessLock<bool>(msg_id_duplicate_check, Page.User.Identity.Name);
        }

        protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
        {
            // An empty argument does nothing, and so does any argument other than "SaveCurrent1".
            if (string.IsNullOrEmpty(e.Argument))
                return;
            
            if (e.Argument == "SaveCurrent1")
            {
                SavePOP3Download();
                // SetData runs after both success and rollback, so the form always shows what the
                // config now holds.
                SetData();
            }
        }

        private void SavePOP3Download()
        {
            TorlaNorConfigManager configManager = WebAdmin_Config.ConfigManager;
            if (configManager == null)
            {
                RadAjaxManager1.ResponseScripts.Add(@"ShowError('" + Translation.ExceptionConfigureNotFound + "');");
                return;
            }

            TorlaNorSettingField<int> max_concurrent_count = configManager.Settings.GetSettingField<int>("POP3 Download Max Concurrent Download");
            TorlaNorSettingField<int> retry_count = configManager.Settings.GetSettingField<int>("POP3 Download Connection Retry");
            TorlaNorSettingField<int> retry = configManager.Settings.GetSettingField<int>("POP3 Download Retry Time");
            TorlaNorSettingField<int> time_out = configManager.Settings.GetSettingField<int>("POP3 Download Time Out");
            TorlaNorSettingField<string> fields_to_parse = configManager.Settings.GetSettingField<string>("POP3 Download Fields To Parse");
            TorlaNorSettingField<int> no_of_messages = configManager.Settings.GetSettingField<int>("POP3 Download No Of Messages");
            TorlaNorSettingField<bool> msg_id_duplicate_check = configManager.Settings.GetSettingField<bool>("POP3 Download Msg ID Duplicate Check");

            // Values, lock flags, visibility and lock owners are captured before any change, so
            // the catch block can undo a partial save.
            int tmp1 = max_concurrent_count.SettingValue;
            int tmp2 = retry_count.SettingValue;
            int tmp3 = retry.SettingValue;
            int tmp4 = time_out.SettingValue;
            string tmp5 = fields_to_parse.SettingValue;
            int tmp6 = no_of_messages.SettingValue;
            bool tmp7 = msg_id_duplicate_check.SettingValue;

            // Index order 0 to 6 here must match the order of the RestoreSetting calls in the
            // catch block.
            bool[] tmp_locked = new bool[]{max_concurrent_count.Locked
                                                , retry_count.Locked
                                                , retry.Locked
                                                , time_out.Locked
                                                , fields_to_parse.Locked
                                                , no_of_messages.Locked
                                                , msg_id_duplicate_check.Locked
                                              };
            bool[] tmp_visible = new bool[]{max_concurrent_count.Visible
                                                , retry_count.Visible
                                                , retry.Visible
                                                , time_out.Visible
                                                , fields_to_parse.Visible
                                                , no_of_messages.Visible
                                                , msg_id_duplicate_check.Visible
                                              };
            string[] tmp_lockedby = new string[]{max_concurrent_count.LockedBy
                                                     , retry_count.LockedBy
                                                     , retry.LockedBy
                                                     , time_out.LockedBy
                                                     , fields_to_parse.LockedBy
                                                     , no_of_messages.LockedBy
                                                     , msg_id_duplicate_check.LockedBy
                                                   };

            try
            {
                // An empty box falls back to the current effective value. Text like "abc" makes
                // Convert.ToInt32 throw FormatException, and "99999999999" throws
                // OverflowException. Either one jumps to the catch, which restores all seven
                // fields and shows the message.
                int iDownloadThreads = string.IsNullOrEmpty(txtmaxcd.Text) ? max_concurrent_count.EffectiveValue : Convert.ToInt32(txtmaxcd.Text);
                // The last argument is the value SetDefault uses when the default box is ticked: 0
                // here, 3 for the retry count, and 60 for the retry wait and the timeout.
                ChangeSetting(max_concurrent_count, sinfo1, iDownloadThreads, 0);

                int iConnectionRetryCount = string.IsNullOrEmpty(txtconretry.Text) ? retry_count.EffectiveValue : Convert.ToInt32(txtconretry.Text);
                ChangeSetting(retry_count, sinfo2, iConnectionRetryCount, 3);

                int iConnectionRetryWaitTime = string.IsNullOrEmpty(txtretrytime.Text) ? retry.EffectiveValue : Convert.ToInt32(txtretrytime.Text);
                ChangeSetting(retry, sinfo3, iConnectionRetryWaitTime, 60);

                int iSessionTimeout = string.IsNullOrEmpty(txttimeout.Text) ? time_out.EffectiveValue : Convert.ToInt32(txttimeout.Text);
                ChangeSetting(time_out, sinfo4, iSessionTimeout, 60);

                // The text is passed as typed, so an empty box stores an empty string rather than
                // falling back.
                ChangeSetting(fields_to_parse, sinfo5, txtftp.Text, @"to,cc,received,x-rcpt-to,bcc,Apparently-To,Delivered-To,Envelope-Recipients,Apparently-Resent-To,X-Envelope-To,Envelope-To,X-Delivered-To,X-Original-To,X-Rcpt-To,X-Real-To,x-pop3-rcpt");
                
                int iNoOfMsgToRetrieve = string.IsNullOrEmpty(txtnumofmsg.Text) ? no_of_messages.EffectiveValue : Convert.ToInt32(txtnumofmsg.Text);
                ChangeSetting(no_of_messages, sinfo6, iNoOfMsgToRetrieve, 0);

                // Only the exact string "checked" gives true. A null value gives false.
                ChangeSetting(msg_id_duplicate_check, sinfo7, chkdup_hiddeninp.Value == "checked", default(bool));

                // A false result from Save is turned into an exception so the same rollback and
                // error path runs.
                bool blnSaved = configManager.Settings.Save();
                if (blnSaved)
                    RadAjaxManager1.ResponseScripts.Add(@"ShowError(""" + Translation.SucMsgSvrUpdated + @""");");
                else
                    throw new Exception(Translation.ErrMsgUpdatedFailed);
            }
            catch (Exception ex)
            {
                RestoreSetting(max_concurrent_count, tmp_locked[0], tmp_visible[0], tmp_lockedby[0], tmp1);
                RestoreSetting(retry_count, tmp_locked[1], tmp_visible[1], tmp_lockedby[1], tmp2);
                RestoreSetting(retry, tmp_locked[2], tmp_visible[2], tmp_lockedby[2], tmp3);
                RestoreSetting(time_out, tmp_locked[3], tmp_visible[3], tmp_lockedby[3], tmp4);
                RestoreSetting(fields_to_parse, tmp_locked[4], tmp_visible[4], tmp_lockedby[4], tmp5);
                RestoreSetting(no_of_messages, tmp_locked[5], tmp_visible[5], tmp_lockedby[5], tmp6);
                RestoreSetting(msg_id_duplicate_check, tmp_locked[6], tmp_visible[6], tmp_lockedby[6], tmp7);

                // The exception message goes through FormatMessage before it is placed in the
                // ShowError script.
                RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
            }
        }

        /// <summary>
        /// Applies one form value to one field. If the field is unlocked, it either resets to
        /// defval when the default box is ticked, or copies visibility and writes val only when
        /// overriding. DoLocking then changes the lock, and the same block runs again. For a field
        /// that was locked and the user unlocks, the first block is skipped and the second writes
        /// the value. For an unlocked field the user locks, the first block writes and the second
        /// is skipped.
        /// </summary>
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
                        if (sinfo.OverridingOrInheriting)
                            s.SettingValue = val;
                    }
                }

                // DoLocking sits between the two blocks so that a value is written on whichever
                // side of the lock change the field is unlocked.
                sinfo.DoLocking(s);

                if (!s.Locked)
                {
                    if (sinfo.DefaultChecked)
                    {
                        s.SetDefault(defval);
                    }
                    else
                    {
                        s.Visible = sinfo.visible;
                        if (sinfo.OverridingOrInheriting)
                            s.SettingValue = val;
                    }
                }
            }
            catch (Exception ex)
            {
                // Rethrowing hands the failure to SavePOP3Download's catch, which rolls back all
                // seven fields, not just this one.
                throw ex;
            }
        }

        /// <summary>
        /// Returns one field to its snapshot by comparing the saved lock flag with the field's
        /// current lock state.
        /// </summary>
        private void RestoreSetting<T>(TorlaNorSettingField<T> s, bool locked, bool visible, string lockedby, T tmp)
        {
            // Any exception is swallowed, so one field failing to restore does not stop the other
            // RestoreSetting calls.
            try
            {
                string accessid = Page.User.Identity.Name;

                // The field was locked before but is now unlocked. The value and visibility are
                // written first, then the field is relocked under the original owner name.
                if (locked && !s.Locked)
                {
                    s.Visible = visible;
                    s.SettingValue = tmp;
                    WebAdmin_Utility.Lock<T>(s, lockedby);
                }

                // The field was unlocked but is now locked. It is unlocked as the current user,
                // and the snapshot is written only if the unlock took effect.
                if (!locked && s.Locked)
                {
                    WebAdmin_Utility.Unlock<T>(s, accessid);
                    if (!s.Locked)
                    {
                        s.Visible = visible;
                        s.SettingValue = tmp;
                    }
                }

                // This block also runs right after a successful unlock above, writing the same
                // values again. It is the only path for a field that stayed unlocked.
                if (!locked && !s.Locked)
                {
                    s.Visible = visible;
                    s.SettingValue = tmp;
                }
            }
            catch
            {
            }
        }

        #endregion
    }
