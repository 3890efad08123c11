using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Quest.MaintenancePlan.UI.Components.Alias
{
    /// <summary>
    /// A text box that offers its items ("token|description") when the token character is typed
    /// and puts the chosen token where it was typed.
    /// </summary>
    public class IntelliSenseTextBox : DevExpress.XtraEditors.ComboBoxEdit
    {
        private string textBefore;
        private int tokenStart = -1;

        public IntelliSenseTextBox()
        {
            AutoCompleteToken = '%';
            ShowIntelliSense = true;
            Font = CacheFont.Font;
            Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
        }

        [DefaultValue('%')]
        public char AutoCompleteToken { get; set; }

        [DefaultValue(true)]
        public bool ShowIntelliSense { get; set; }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || !ShowIntelliSense || e.KeyChar != AutoCompleteToken || Items.Count == 0)
                return;
            textBefore = Text;
            tokenStart = SelectionStart;
            e.Handled = true;
            BeginInvoke((Action)(() => DroppedDown = true));
        }

        /// <summary>
        /// The chosen item's token goes in at the typed token character, or at the caret.
        /// </summary>
        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            base.OnSelectionChangeCommitted(e);
            string item = Convert.ToString(SelectedItem);
            if (string.IsNullOrEmpty(item))
                return;
            string token = item.Split('|')[0];
            string text = textBefore ?? Text;
            int at = tokenStart < 0 ? text.Length : Math.Min(tokenStart, text.Length);
            string result = text.Substring(0, at) + token + text.Substring(at);
            textBefore = null;
            tokenStart = -1;
            BeginInvoke((Action)(() =>
            {
                SelectedIndex = -1;
                Text = result;
                SelectionStart = at + token.Length;
            }));
        }
    }
}
