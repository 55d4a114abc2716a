/*
 * Edits a session's settings in a dialog: on load SetCfg copies Session.Cfg into the controls, the
 * user edits them, and btnOK_Click parses them, writes them back, stamps Session.LastUpdate and
 * closes with OK. Some handlers write to Session.Cfg at once rather than waiting for OK: the phone
 * format, the save-only-with-phone box and, through SetFilterPhoneInitial, the phone initial
 * filter. SetFilterPhoneInitial also rebuilds a preview label from the format and the initials,
 * and IsLoaded holds it back until Load has filled the controls. TranslateForm sets the captions
 * from the current CT strings.
 */
using System;
using System.Collections.Generic;

namespace Obsalin
{
    public partial class FrmElvoTorSetting : Sunny.UI.UIEditForm
    {
        /// <summary>
        /// The session whose Cfg this form reads and writes; handlers below change it directly, so
        /// edits land in the shared settings object.
        /// </summary>
        AppSession Session;

        /// <summary>
        /// False until Load has run SetCfg, so the change events raised while the controls are
        /// first filled do not rebuild the phone preview early.
        /// </summary>
        bool IsLoaded = false;

        private System.ComponentModel.IContainer components = null;
        private Sunny.UI.UITabControl Tab1;
        private System.Windows.Forms.TabPage TabOptions;
        private System.Windows.Forms.TabPage TabFilters;
        private Sunny.UI.UITextBox FilterUrls;
        private Sunny.UI.UILabel LblFilterUrls;
        private Sunny.UI.UILabel LblSecond1;
        private Sunny.UI.UITextBox IntervalListMin;
        private Sunny.UI.UILabel LblIntervalList;
        private Sunny.UI.UILabel LblDash1;
        private Sunny.UI.UITextBox IntervalListMax;
        private Sunny.UI.UILabel LblDash2;
        private Sunny.UI.UITextBox IntervalNextPageMax;
        private Sunny.UI.UILabel LblSecond2;
        private Sunny.UI.UITextBox IntervalNextPageMin;
        private Sunny.UI.UILabel LblIntervalNextPage;
        private Sunny.UI.UILabel LblDash3;
        private Sunny.UI.UITextBox IntervalDetailMax;
        private Sunny.UI.UILabel LblSecond3;
        private Sunny.UI.UITextBox IntervalDetailMin;
        private Sunny.UI.UILabel LblIntervalDetail;
        private Sunny.UI.UISymbolButton BtnReset;
        private Sunny.UI.UITextBox Password;
        private Sunny.UI.UILabel LblPassword;
        private Sunny.UI.UITextBox Username;
        private Sunny.UI.UILabel LblUsername;
        private Sunny.UI.UILabel LblLogin;
        private Sunny.UI.UILabel LblInterval;
        private Sunny.UI.UILabel LblOptions;
        private Sunny.UI.UICheckBox IsSaveOnlyHasPhone;
        private Sunny.UI.UILabel FilterPhoneInitialInfo;
        private Sunny.UI.UITextBox FilterPhoneInitial;
        private Sunny.UI.UILabel LblPhoneFormat;
        private Sunny.UI.UILabel LblFilterPhoneInitial;
        private Sunny.UI.UIComboBox PhoneFormat;

        public FrmElvoTorSetting(AppSession session)
        {
            InitializeComponent();

            // The login label, fields and captions are disabled here and nothing below enables
            // them.
            LblLogin.Enabled = false;
            LblPassword.Enabled = false;
            LblUsername.Enabled = false;
            Password.Enabled = false;
            Username.Enabled = false;

            Session = session;

            TabOptions.BackColor = BackColor;
            TabFilters.BackColor = BackColor;

            // Registers this form in App.TranslateForms, then applies the current language once so
            // the captions are set before the form is shown.
            App.TranslateForms.Add(this);
            TranslateForm();
        }

        private void PhoneFormat_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Session.Cfg.PhoneFormat = PhoneFormat.Text;
            // Before Load finishes, SetCfg's own selection change lands here and only stores the
            // format.
            if (IsLoaded) SetFilterPhoneInitial();
        }

        private void FrmElvoTorSetting_Load(object sender, System.EventArgs e)
        {
            // Fill the controls first, then set IsLoaded, then build the preview once with the
            // loaded values.
            SetCfg(Session.Cfg);
            IsLoaded = true;
            SetFilterPhoneInitial();
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            // Shows the defaults of a new AppSettings in the controls; nothing is saved to the
            // numeric fields until OK, though handlers tied to the controls may write Session.Cfg
            // as they change.
            SetCfg(new AppSettings());
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }


        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Stage marker, 1 to 3, written into the debug message so a failure shows how far the
            // save got.
            int i = 0;

            try
            {
                i = 1;
                // Dùng PhoneFormat.Text luôn, vì có thể cfg.PhoneFormat chưa kịp cập nhật (Vd: không focus vào để thay đổi trị số, mà bấm luôn nút OK)
                Session.Cfg.PhoneFormat = PhoneFormat.Text;
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
                i = 2;

                // A field left holding one of these marker strings is replaced by the default
                // bound, 1 for a minimum and 3 for a maximum.
                if (IntervalListMin.Text == "瀱") IntervalListMin.Text = "1";
                if (IntervalListMax.Text == "爩") IntervalListMax.Text = "3";
                if (IntervalNextPageMin.Text == "瀱") IntervalNextPageMin.Text = "1";
                if (IntervalNextPageMax.Text == "灔") IntervalNextPageMax.Text = "3";

                if (IntervalDetailMin.Text == "水") IntervalDetailMin.Text = "1";
                if (IntervalDetailMax.Text == "灔") IntervalDetailMax.Text = "3";

                // Drops the last character of the URL filter when it is the marker string.
                if (StringHelper.Right(FilterUrls.Text, 1) == "邉") FilterUrls.Text = StringHelper.Left(FilterUrls.Text, FilterUrls.Text.Length - 1);

                i = 3;
                // Convert every interval before saving any, so that a bad one saves none of them
                foreach (var interval in new[] { IntervalListMin, IntervalListMax, IntervalNextPageMin, IntervalNextPageMax, IntervalDetailMin, IntervalDetailMax }) Convert.ToInt32(interval.Text);
                // If any conversion above threw, the catch is reached before this line, so no
                // field is written, LastUpdate is unchanged and DialogResult stays unset, leaving
                // the dialog open.
                Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
                Session.Cfg.IntervalListMin = Convert.ToInt32(IntervalListMin.Text);
                Session.Cfg.IntervalListMax = Convert.ToInt32(IntervalListMax.Text);
                Session.Cfg.IntervalNextPageMin = Convert.ToInt32(IntervalNextPageMin.Text);
                Session.Cfg.IntervalNextPageMax = Convert.ToInt32(IntervalNextPageMax.Text);
                Session.Cfg.IntervalDetailMin = Convert.ToInt32(IntervalDetailMin.Text);
                Session.Cfg.IntervalDetailMax = Convert.ToInt32(IntervalDetailMax.Text);

                Session.Cfg.FilterUrls = FilterUrls.Text;

                // Stamped only after every value is stored, so a reader of LastUpdate sees the
                // finished settings.
                Session.LastUpdate = DateTime.UtcNow;
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            catch (Exception ex)
            {
                // The error is only logged; the user gets no message and can correct the input and
                // press OK again.
                App.Debug($"Error in btnOK_Click {i}. {ex.Message}", "XxNbxFrmLazadaSetting");
            }
        }


        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (IsLoaded) SetFilterPhoneInitial();
        }

        public void SetCfg(AppSettings cfg)
        {
            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            // Selects the list entry whose text exactly matches the stored format, so a format
            // missing from the list leaves no entry matched.
            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);

            IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;

            IntervalListMin.Text = cfg.IntervalListMin.ToString();
            IntervalListMax.Text = cfg.IntervalListMax.ToString();
            IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
            IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();
            IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
            IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();

            FilterUrls.Text = cfg.FilterUrls;
        }

        public void TranslateForm()
        {
            // All captions come from this one strings object, so calling TranslateForm again after
            // a language change refreshes the whole form.
            var tr = Sunny.UI.BaseConfig<CT>.Current;

            Text = tr.Options;

            TabOptions.Text = tr.Options;
            TabFilters.Text = tr.Filters;

            LblLogin.Text = tr.Login;
            LblUsername.Text = tr.Username;
            LblPassword.Text = tr.Password;
            LblOptions.Text = tr.Options;
            IsSaveOnlyHasPhone.Text = tr.IsSaveOnlyHasPhone;
            LblInterval.Text = tr.Interval;
            LblIntervalList.Text = tr.GetList;
            LblIntervalNextPage.Text = tr.NextPage;
            LblIntervalDetail.Text = tr.GetDetail;
            LblSecond1.Text = tr.Seconds;
            LblSecond2.Text = tr.Seconds;
            LblSecond3.Text = tr.Seconds;
            LblFilterUrls.Text = tr.FilterBlockedUrls;

            BtnReset.Text = tr.ResetDefault;
        }

        public void SetFilterPhoneInitial()
        {
            string phoneInitialInfo = "";
            try
            {
                // Nếu có nhập ký tự chia cắt, thì xóa nó đi
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace("`", "");
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;

                // With no format or no initials the preview part stays empty and only the
                // translated PhoneInitial caption is shown.
                if (!string.IsNullOrEmpty(PhoneFormat.Text) && !string.IsNullOrEmpty(FilterPhoneInitial.Text))
                {
                    // Takes the part of the phone format lying between two fixed markers; it forms
                    // the start of every preview entry.
                    var between = StringHelper.GetBetween(PhoneFormat.Text, "落", "藔");
                    // Each piece between separators gives one entry, and with
                    // StringSplitOptions.None empty pieces are kept, so two initials with one
                    // separator give two entries.
                    var filterPhoneInitial = FilterPhoneInitial.Text.Split(new string[] { "❜" }, System.StringSplitOptions.None);
                    List<string> initialList = new List<string>();
                    foreach (var f in filterPhoneInitial)
                    {
                        initialList.Add(between + f + "䒿䒿");
                    }
                    phoneInitialInfo = string.Join("䓃䓏", initialList);
                }
            }
            catch (Exception ex)
            {
                App.Debug("Error in SetInitialFilter: " + ex.Message);
            }

            // Runs even after an error, so the label is always reset, to just the caption when the
            // preview could not be built.
            FilterPhoneInitialInfo.Text = phoneInitialInfo + "咑孲" + Sunny.UI.BaseConfig<CT>.Current.PhoneInitial;
        }

        protected override void Dispose(bool disposing)
        {
            // components holds designer-created resources and is null when the designer created
            // none.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
