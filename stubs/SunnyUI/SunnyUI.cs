/*
 * Stand-in for the SunnyUI control library, which no package registry here serves. It holds only
 * the members that Obsalin calls: each control is the plain WinForms control it stands for,
 * UIEditForm is a Form with an OK button that leaves closing the dialog to the form's Click
 * handler, and BaseConfig keeps one TConfig, made on first use.
 */
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIEditForm : Form
    {
        protected UISymbolButton btnOK;

        public UIEditForm()
        {
            btnOK = new UISymbolButton { Text = "OK", Dock = DockStyle.Bottom, Height = 35 };
            Controls.Add(btnOK);
        }
    }

    public class UITabControl : TabControl { }

    public class UITextBox : TextBox { }

    public class UILabel : Label { }

    public class UISymbolButton : Button { }

    public class UICheckBox : CheckBox { }

    public class UIComboBox : ComboBox { }

    public class BaseConfig<TConfig> where TConfig : BaseConfig<TConfig>, new()
    {
        private static TConfig _current;

        public static TConfig Current
        {
            get
            {
                if (_current == null) _current = new TConfig();
                return _current;
            }
        }
    }
}
