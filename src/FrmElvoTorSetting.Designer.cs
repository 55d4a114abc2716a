/*
 * The settings dialog's layout: creates the controls that FrmElvoTorSetting declares, places them
 * on Tab1's two pages and wires the form's handlers. TranslateForm sets most of the texts.
 */
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
    partial class FrmElvoTorSetting
    {
        private void InitializeComponent()
        {
            T Put<T>(T control, TabPage page, int x, int y, int width) where T : Control
            {
                control.SetBounds(x, y, width, control.Height);
                page.Controls.Add(control);
                return control;
            }

            Tab1 = new UITabControl { Dock = DockStyle.Fill };
            TabOptions = new TabPage();
            TabFilters = new TabPage();
            Tab1.TabPages.AddRange(new[] { TabOptions, TabFilters });

            LblLogin = Put(new UILabel(), TabOptions, 20, 15, 300);
            LblUsername = Put(new UILabel(), TabOptions, 40, 45, 110);
            Username = Put(new UITextBox(), TabOptions, 160, 45, 200);
            LblPassword = Put(new UILabel(), TabOptions, 40, 75, 110);
            Password = Put(new UITextBox { UseSystemPasswordChar = true }, TabOptions, 160, 75, 200);

            LblOptions = Put(new UILabel(), TabOptions, 20, 115, 300);
            IsSaveOnlyHasPhone = Put(new UICheckBox(), TabOptions, 40, 140, 450);

            LblInterval = Put(new UILabel(), TabOptions, 20, 180, 300);
            LblIntervalList = Put(new UILabel(), TabOptions, 40, 210, 110);
            IntervalListMin = Put(new UITextBox(), TabOptions, 160, 210, 50);
            LblDash1 = Put(new UILabel { Text = "-" }, TabOptions, 215, 210, 15);
            IntervalListMax = Put(new UITextBox(), TabOptions, 235, 210, 50);
            LblSecond1 = Put(new UILabel(), TabOptions, 295, 210, 80);
            LblIntervalNextPage = Put(new UILabel(), TabOptions, 40, 240, 110);
            IntervalNextPageMin = Put(new UITextBox(), TabOptions, 160, 240, 50);
            LblDash2 = Put(new UILabel { Text = "-" }, TabOptions, 215, 240, 15);
            IntervalNextPageMax = Put(new UITextBox(), TabOptions, 235, 240, 50);
            LblSecond2 = Put(new UILabel(), TabOptions, 295, 240, 80);
            LblIntervalDetail = Put(new UILabel(), TabOptions, 40, 270, 110);
            IntervalDetailMin = Put(new UITextBox(), TabOptions, 160, 270, 50);
            LblDash3 = Put(new UILabel { Text = "-" }, TabOptions, 215, 270, 15);
            IntervalDetailMax = Put(new UITextBox(), TabOptions, 235, 270, 50);
            LblSecond3 = Put(new UILabel(), TabOptions, 295, 270, 80);
            BtnReset = Put(new UISymbolButton(), TabOptions, 390, 268, 140);

            LblFilterUrls = Put(new UILabel(), TabFilters, 20, 15, 500);
            FilterUrls = Put(new UITextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, Height = 110 }, TabFilters, 20, 40, 500);
            LblPhoneFormat = Put(new UILabel { Text = "Phone format" }, TabFilters, 20, 165, 150);
            PhoneFormat = Put(new UIComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, TabFilters, 180, 165, 200);
            PhoneFormat.Items.AddRange(new object[] { "08xxxxxxxxxx", "+62xxxxxxxxxx", "62xxxxxxxxxx" });
            LblFilterPhoneInitial = Put(new UILabel { Text = "Phone initial filter" }, TabFilters, 20, 200, 150);
            FilterPhoneInitial = Put(new UITextBox(), TabFilters, 180, 200, 200);
            FilterPhoneInitialInfo = Put(new UILabel { Height = 70 }, TabFilters, 20, 235, 500);

            ClientSize = new System.Drawing.Size(560, 400);
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(Tab1);
            Tab1.BringToFront();

            Load += FrmElvoTorSetting_Load;
            PhoneFormat.SelectedIndexChanged += PhoneFormat_SelectedIndexChanged;
            FilterPhoneInitial.TextChanged += FilterPhoneInitial_TextChanged;
            IsSaveOnlyHasPhone.CheckedChanged += IsSaveOnlyHasPhone_CheckedChanged;
            BtnReset.Click += BtnReset_Click;
            btnOK.Click += btnOK_Click;
        }
    }
}
