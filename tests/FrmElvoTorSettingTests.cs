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

        static FrmElvoTorSetting Open(AppSession session)
        {
            var form = new FrmElvoTorSetting(session);
            form.Show();
            return form;
        }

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
            Assert.Equal(new[] { "2", "4", "5", "6", "7", "8" },
                new[] { "IntervalListMin", "IntervalListMax", "IntervalNextPageMin", "IntervalNextPageMax", "IntervalDetailMin", "IntervalDetailMax" }
                    .Select(name => TextOf(form, name)));
            Assert.False(Get<Control>(form, "Username").Enabled);
            Assert.False(Get<Control>(form, "Password").Enabled);
            Assert.Equal(CT.Current.Options, form.Text);
            Assert.Contains(form, App.TranslateForms);
        }
    }
}
