/*
 * Static shorthand for MessageBox.Show with fixed button and icon pairs, in overloads with and
 * without an owner window. Error dialogs can first strip bracketed tags from the message, either
 * piece by piece through RemoveExtraSymbols or over the whole text while shielding chosen
 * substrings. Two methods build their text from ProjectStrings resources instead of taking it as
 * an argument.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Quest.MaintenancePlan.Utils.Resources;

namespace Quest.MaintenancePlan.Utils
{
    static class MsgBox
    {
        /// <summary>
        /// Exclamation and Warning are the same MessageBoxIcon value, so WarningOk and
        /// ShowWarningOk show the same icon.
        /// </summary>
        public static DialogResult WarningOk(string msg, string caption)
        {
            return MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        public static DialogResult WarningOk(IWin32Window owner, string msg, string caption)
        {
            return MessageBox.Show(owner, msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        public static DialogResult ShowQuestionYesNo(string msg, string caption)
        {
            return MessageBox.Show(msg, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        public static DialogResult ShowQuestionYesNo(IWin32Window owner, string msg, string caption)
        {
            return MessageBox.Show(owner, msg, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        public static DialogResult ShowQuestionYesNoCancel(string msg, string caption)
        {
            return MessageBox.Show(msg, caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }

        public static DialogResult ShowQuestionYesNoCancel(IWin32Window owner, string msg, string caption)
        {
            return MessageBox.Show(owner, msg, caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }


        public static DialogResult ShowWarningOk(string msg, string caption)
        {
            return MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static DialogResult ShowWarningOk(IWin32Window owner, string msg, string caption)
        {
            return MessageBox.Show(owner, msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static DialogResult ShowInformationOk(string msg, string caption)
        {
            return MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static DialogResult ShowInformationOk(IWin32Window owner, string msg, string caption)
        {
            return MessageBox.Show(owner, msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Text comes from the msgAborted resource, and the dialog uses the Information icon.
        /// </summary>
        public static DialogResult ShowThreadAbortedWarning(IWin32Window owner, string caption)
        {
            return MessageBox.Show(owner, ProjectStrings.msgAborted,
                                   caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }


        public static void ShowErrorModal(string msg, string caption)
        {
            MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// With the flag false the message is shown unchanged, as in the two-argument overload.
        /// </summary>
        public static void ShowErrorModal(string Message, string caption, bool removeSQLDMOExtraSymbols)
        {
            if (removeSQLDMOExtraSymbols)
                Message = RemoveExtraSymbols(Message);

            MessageBox.Show(Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private static string RemoveExtraSymbols(string input)
        {
            // Matches runs of adjacent bracket groups with no brackets inside, such as "[A][B]" in
            // "[A][B] Login failed", which leaves " Login failed"; the trailing * also lets it
            // match empty text, which removes nothing.
            string pattern = @"(\[[^\[\]]*\])*";
            Regex regex = new Regex(pattern);

            string result = "";
            // Each piece from the split is cleaned and followed by Environment.NewLine; the final
            // Remove drops the one added after the last piece, so an empty input returns an empty
            // string.
            foreach (string s in new Regex("(\r\n|\n)").Split(input))
            {
                result += regex.Replace(s, "") + Environment.NewLine;
            }
            return result.Remove(result.Length - Environment.NewLine.Length, Environment.NewLine.Length);
        }

        /// <summary>
        /// Unlike RemoveExtraSymbols, the pattern runs over the whole text at once, and the
        /// ExcludeStrings are shielded from it.
        /// </summary>
        public static void ShowErrorModal(string Message, string caption, bool removeSQLDMOExtraSymbols, params string[] ExcludeStrings)
        {
            if (removeSQLDMOExtraSymbols)
            {
                // Each non-empty exclude is swapped for a bracket-free placeholder holding its
                // index, so the regex cannot remove it; empty entries are skipped because
                // String.Replace rejects an empty search string. Example: "[X] table [dbo]
                // missing" with "[dbo]" becomes "[X] table %%TMP_STRING(0)%% missing", then "
                // table %%TMP_STRING(0)%% missing", then " table [dbo] missing".
                for (int i = 0; i < ExcludeStrings.Length; i++)
                {
                    if (ExcludeStrings[i] != "")
                        Message = Message.Replace(ExcludeStrings[i],
                                                  "%%" + "TMP_STRING" + "(" + i + ")%%");
                }

                string pattern = @"(\[[^\[\]]*\])*";
                Regex regex = new Regex(pattern);

                Message = regex.Replace(Message, "");

                // Restores in index order; placeholders for skipped empty entries never appear in
                // the text, so replacing them changes nothing.
                for (int i = 0; i < ExcludeStrings.Length; i++)
                {
                    Message = Message.Replace("%%" + "TMP_STRING" + "(" + i + ")%%", ExcludeStrings[i]);
                }
            }
            MessageBox.Show(Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowError(string msg, string caption)
        {
            MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// The caption is the text of the form holding ctrl, so the control must sit on a form when
        /// this is called.
        /// </summary>
        public static void ShowError(Control ctrl, Exception ex)
        {
            ShowError(ctrl, ex, ctrl.FindForm().Text);
        }

        public static void ShowError(Control ctrl, string error)
        {
            ShowError(ctrl, error, ctrl.FindForm().Text);
        }

        public static void ShowError(Control ctrl, Exception ex, string caption)
        {
            // Only ex.Message is shown; the stack trace and inner exceptions are not.
            MessageBox.Show(ctrl, ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowError(IWin32Window owner, string msg,string caption)
        {
            MessageBox.Show(owner, msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowError(IWin32Window owner, string msg, string caption, bool removeSQLDMOExtraSymbols)
        {
            if (removeSQLDMOExtraSymbols)
                msg = RemoveExtraSymbols(msg);

            MessageBox.Show(owner, msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// The msgConnectBroken resource carries &lt;NAME&gt; and &lt;BR&gt; tokens, replaced by
        /// the server name and a line feed.
        /// </summary>
        public static DialogResult ReconnectMessage(string caption, string ServerName)
        {
            return MessageBox.Show(
				ProjectStrings.msgConnectBroken.Replace("<NAME>", ServerName).Replace("<BR>", "\n"),
                caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
    }
}
