/*
 * Drives FrmElvoTorSetting through its private control fields, read by reflection, and checks what
 * the controls show against what the session's Cfg holds. Each test opens the form non-modally,
 * sets control texts or presses buttons, and then asserts on both sides. The tests share
 * process-wide state: CT.Current, App.TranslateForms and Console.Out. Parallel runs are therefore
 * turned off, so a test that swaps one of these cannot disturb another.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Obsalin.Tests
{
    public class FrmElvoTorSettingTests
    {
        /// <summary>
        /// Every field differs from the AppSettings defaults, so a test can tell values loaded from
        /// the session from values reset to defaults.
        /// </summary>
        static AppSession NewSession()
        {
            return new AppSession("test", "Test", new AppSettings
            {
                PhoneFormat = "+62xxxxxxxxxx",
                FilterPhoneInitial = "0812",
                FilterUrls = "a.example",
                IsSaveOnlyHasPhone = true,
                IntervalListMin = 2,
                IntervalListMax = 4,
                IntervalNextPageMin = 5,
                IntervalNextPageMax = 6,
                IntervalDetailMin = 7,
                IntervalDetailMax = 8,
            });
        }

        /// <summary>
        /// Show returns at once, unlike ShowDialog, and still raises the form's Load handler, which
        /// fills the controls.
        /// </summary>
        static FrmElvoTorSetting Open(AppSession session)
        {
            var form = new FrmElvoTorSetting(session);
            form.Show();
            return form;
        }

        /// <summary>
        /// Looks up a non-public instance field by name. An unknown name makes GetField return null
        /// and GetValue throw, and a wrong T makes the cast throw.
        /// </summary>
        static T Get<T>(Form form, string name)
        {
            return (T)typeof(FrmElvoTorSetting).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        static string TextOf(Form form, string name)
        {
            return Get<Control>(form, name).Text;
        }

        static void Type(Form form, string name, string text)
        {
            Get<Control>(form, name).Text = text;
        }

        /// <summary>
        /// PerformClick raises Click only when the button can be selected, which is why forms are
        /// opened with Show first.
        /// </summary>
        static void Press(Form form, string name)
        {
            Get<Button>(form, name).PerformClick();
        }

        [Fact]
        public void Opens_showing_the_session_settings()
        {
            var form = Open(NewSession());

            Assert.Equal("+62xxxxxxxxxx", TextOf(form, "PhoneFormat"));
            Assert.Equal("0812", TextOf(form, "FilterPhoneInitial"));
            Assert.Equal("a.example", TextOf(form, "FilterUrls"));
            Assert.True(Get<CheckBox>(form, "IsSaveOnlyHasPhone").Checked);
            // Names are listed in the same order as NewSession's values 2, 4, 5, 6, 7, 8.
            Assert.Equal(new[] { "2", "4", "5", "6", "7", "8" },
                new[] { "IntervalListMin", "IntervalListMax", "IntervalNextPageMin", "IntervalNextPageMax", "IntervalDetailMin", "IntervalDetailMax" }
                    .Select(name => TextOf(form, name)));
            // The login fields are expected to be disabled when the dialog opens.
            Assert.False(Get<Control>(form, "Username").Enabled);
            Assert.False(Get<Control>(form, "Password").Enabled);
            Assert.Equal(CT.Current.Options, form.Text);
            Assert.Contains(form, App.TranslateForms);
        }

        [Fact]
        public void Ok_saves_the_dialog_into_the_session_and_keeps_it_on_a_bad_interval()
        {
            var session = NewSession();
            var before = session.LastUpdate;
            var form = Open(session);
            Type(form, "IntervalListMin", "11");
            Type(form, "IntervalDetailMax", "19");
            Type(form, "FilterUrls", "b.example");
            // Index 2 of the designer's list is "62xxxxxxxxxx".
            Get<ComboBox>(form, "PhoneFormat").SelectedIndex = 2;
            Type(form, "FilterPhoneInitial", "0857");
            // Lets the clock move past before, since DateTime.UtcNow can advance in steps of
            // several milliseconds and the strict > check below would otherwise fail.
            System.Threading.Thread.Sleep(20);
            Press(form, "btnOK");

            Assert.Equal(11, session.Cfg.IntervalListMin);
            Assert.Equal(19, session.Cfg.IntervalDetailMax);
            Assert.Equal("b.example", session.Cfg.FilterUrls);
            Assert.Equal("62xxxxxxxxxx", session.Cfg.PhoneFormat);
            Assert.Equal("0857", session.Cfg.FilterPhoneInitial);
            Assert.True(session.LastUpdate > before);
            Assert.Equal(DateTimeKind.Utc, session.LastUpdate.Kind);
            Assert.Equal(DialogResult.OK, form.DialogResult);

            // Reopens on the same session, which now holds 11 and 19. "9" is a valid number, while
            // "x" cannot be read as one.
            form = Open(session);
            Type(form, "IntervalListMax", "9");
            Type(form, "IntervalNextPageMax", "x");
            var output = new StringWriter();
            var console = Console.Out;
            // App.Debug writes to the console, so the output is captured here; finally restores it
            // even if the press throws.
            Console.SetOut(output);
            try { Press(form, "btnOK"); }
            finally { Console.SetOut(console); }

            Assert.Contains("Error in btnOK_Click 3", output.ToString());
            // DialogResult stays None, so the dialog would stay open.
            Assert.Equal(DialogResult.None, form.DialogResult);
            // 11 and 19 come from the first OK. The valid 9 typed for IntervalListMax is not kept
            // either, so no interval is expected to be saved when any one of them fails.
            Assert.Equal(new[] { 11, 4, 5, 6, 7, 19 }, new[] { session.Cfg.IntervalListMin, session.Cfg.IntervalListMax,
                session.Cfg.IntervalNextPageMin, session.Cfg.IntervalNextPageMax, session.Cfg.IntervalDetailMin, session.Cfg.IntervalDetailMax });
        }

        [Fact]
        public void Reset_shows_the_defaults()
        {
            var session = NewSession();
            var form = Open(session);
            Press(form, "BtnReset");

            var defaults = new AppSettings();
            Assert.Equal(defaults.PhoneFormat, TextOf(form, "PhoneFormat"));
            Assert.Equal(defaults.IntervalListMin.ToString(), TextOf(form, "IntervalListMin"));
            Assert.Equal(defaults.IntervalDetailMax.ToString(), TextOf(form, "IntervalDetailMax"));
            Assert.Equal("", TextOf(form, "FilterUrls"));
            Assert.False(Get<CheckBox>(form, "IsSaveOnlyHasPhone").Checked);
            // Reset reaches Cfg without OK; for the check box, the next test shows its handler
            // writes Cfg as it changes.
            Assert.Equal(defaults.PhoneFormat, session.Cfg.PhoneFormat);
            Assert.False(session.Cfg.IsSaveOnlyHasPhone);
        }

        [Fact]
        public void Save_only_has_phone_follows_the_check_box()
        {
            var session = NewSession();
            var box = Get<CheckBox>(Open(session), "IsSaveOnlyHasPhone");

            // The box starts checked from NewSession, so false is set first to make CheckedChanged
            // fire.
            box.Checked = false;
            Assert.False(session.Cfg.IsSaveOnlyHasPhone);
            box.Checked = true;
            Assert.True(session.Cfg.IsSaveOnlyHasPhone);
        }

        [Fact]
        public void Phone_initial_preview_follows_the_filter_and_the_format()
        {
            var session = NewSession();
            var form = Open(session);

            // The backtick is expected to be stripped from the box. The cleaned "0857" goes to Cfg
            // and into the preview, which ends with CT.Current.PhoneInitial.
            Type(form, "FilterPhoneInitial", "08`57");
            Assert.Equal("0857", TextOf(form, "FilterPhoneInitial"));
            Assert.Equal("0857", session.Cfg.FilterPhoneInitial);
            Assert.Contains("0857", TextOf(form, "FilterPhoneInitialInfo"));
            Assert.EndsWith(CT.Current.PhoneInitial, TextOf(form, "FilterPhoneInitialInfo"));

            // An empty filter still shows the preview text, with no trace of the previous value.
            Type(form, "FilterPhoneInitial", "");
            var emptyInfo = TextOf(form, "FilterPhoneInitialInfo");
            Assert.EndsWith(CT.Current.PhoneInitial, emptyInfo);
            Assert.DoesNotContain("0857", emptyInfo);

            Type(form, "FilterPhoneInitial", "0813");
            // Clearing the label and then moving the format from index 1 ("+62…") to 0 shows the
            // preview is also rebuilt by the PhoneFormat handler, not only by the text box.
            Get<Label>(form, "FilterPhoneInitialInfo").Text = "";
            Get<ComboBox>(form, "PhoneFormat").SelectedIndex = 0;
            Assert.Contains("0813", TextOf(form, "FilterPhoneInitialInfo"));
        }

        [Fact]
        public void Translate_shows_the_new_texts()
        {
            var form = Open(NewSession());
            // CT.Current is one instance for the whole process, so the old text is kept and
            // restored in finally for the other tests.
            var options = CT.Current.Options;
            CT.Current.Options = "Pilihan";
            try
            {
                // App.TranslateForms may still hold forms from earlier tests, since none are
                // closed here; each one is retranslated.
                foreach (var open in App.TranslateForms.OfType<FrmElvoTorSetting>()) open.TranslateForm();
                Assert.Equal("Pilihan", form.Text);
                Assert.Equal("Pilihan", TextOf(form, "LblOptions"));
            }
            finally
            {
                CT.Current.Options = options;
            }
        }
    }
}
