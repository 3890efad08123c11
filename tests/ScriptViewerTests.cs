using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Quest.MaintenancePlan.Properties;
using Quest.MaintenancePlan.UI.Components.ScriptViewer;
using Xunit;

// Mono's WinForms is not safe for forms on several threads at once: test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Quest.MaintenancePlan.Tests
{
	/// <summary>
	/// The script viewer's jobs as a user does them: its buttons and menu open the dialogs, which a timer
	/// fills in and closes.
	/// </summary>
	public class ScriptViewerTests
	{
		private const string Script = "SELECT name\r\nFROM sys.databases\r\nWHERE name = N'master'\r\nGO";

		[Fact]
		public void FindsNextThenReportsNotFoundAndReplacesAll()
		{
			var found = new List<string>();
			var messages = new List<string>();
			WithViewer(viewer =>
			{
				var selection = viewer.syntaxEditor.SelectedView.Selection;
				Action<Form> message = box => { messages.Add(MessageText(box)); box.Close(); };
				OnNextForms(
					find =>
					{
						Fill(find, "findTextBox", "NAME");
						Click(find, "findNextButton");
						Click(find, "findNextButton");
						found.Add(selection.StartOffset + ":" + viewer.Text.Substring(selection.StartOffset, selection.EndOffset - selection.StartOffset));
						Fill(find, "findTextBox", "nowhere");
						Click(find, "findNextButton");
						find.Close();
					},
					message);
				viewer.toolStrip.Items["toolStripButtonFind"].PerformClick();
				Assert.Equal(new[] { "37:name" }, found);
				Assert.Equal(new[] { Resources.strTheSpecifiedTextWasNotFound }, messages);

				OnNextForms(
					replace =>
					{
						Fill(replace, "findTextBox", "name");
						Fill(replace, "replaceTextBox", "[name]");
						Click(replace, "replaceAllButton");
						found.Add(viewer.Text);
						Fill(replace, "findTextBox", "nowhere");
						Click(replace, "replaceAllButton");
						replace.Close();
					},
					message);
				FindReplaceForm.ViewFindReplaceForm(viewer.ParentForm, viewer.syntaxEditor, FindReplaceFormViewType.FindAndReplace);
				Assert.Equal(Script.Replace("\r", "").Replace("name", "[name]"), found[1]);
				Assert.Equal(2, messages.Count(m => m == Resources.strTheSpecifiedTextWasNotFound));
			});
		}

		[Fact]
		public void GoesToTheLastLineWhenTheNumberIsPastTheEnd()
		{
			string shown = null;
			WithViewer(viewer =>
			{
				OnNextForms(goTo =>
				{
					Fill(goTo, "lineNumberTextBox", "99");
					shown = goTo.Controls["lineNumberTextBox"].Text;
					((IButtonControl)goTo.AcceptButton).PerformClick();
				});
				viewer.syntaxEditor.ContextMenuStrip.Items["cmiGoLine"].PerformClick();
				var editor = viewer.syntaxEditor;
				Assert.Equal("4", shown);
				Assert.Equal(3, editor.Document.Lines.IndexOf(editor.SelectedView.Selection.EndOffset));
			});
		}

		[Fact]
		public void HighlightsAnErrorsLinesAndASpanOverTheirText()
		{
			WithViewer(viewer =>
			{
				var indicators = viewer.syntaxEditor.Document.LineIndicators;
				viewer.HighLightError(2, 3);
				var lines = Assert.Single(indicators);
				Assert.Equal("FROM sys.databases\nWHERE name = N'master'", viewer.Text.Substring(lines.StartOffset, lines.Length));
				viewer.HighLightText(null, null, 7, 4);
				var span = Assert.Single(indicators);
				Assert.Equal("name", viewer.Text.Substring(span.StartOffset, span.Length));
			});
		}

		[Fact]
		public void SavesTheScriptToAFile()
		{
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".sql");
			try
			{
				WithViewer(viewer =>
				{
					// The file dialog's file-name box is its second combo box, after the file types.
					OnNextForms(save =>
					{
						save.Controls.OfType<ComboBox>().First(c => c.Items.Count == 0).Text = file;
						save.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
					});
					viewer.toolStrip.Items["toolStripButtonSave"].PerformClick();
				});
				Assert.Equal(Script.Replace("\r", ""), File.ReadAllText(file));
			}
			finally
			{
				File.Delete(file);
			}
		}

		/// <summary>
		/// The dialogs the steps were run on, disposed with the form that owned them (left to the finalizer,
		/// Mono's forms would lay out their disposed owner).
		/// </summary>
		private static readonly List<Form> s_Dialogs = new List<Form>();

		/// <summary>
		/// Shows a viewer holding the script in a form and runs a job on it.
		/// </summary>
		private static void WithViewer(Action<Viewer> job)
		{
			using (var form = new Form())
			{
				var viewer = new Viewer { Dock = DockStyle.Fill, Text = Script };
				form.Controls.Add(viewer);
				form.Show();
				try
				{
					job(viewer);
				}
				finally
				{
					s_Dialogs.ForEach(dialog => dialog.Dispose());
					s_Dialogs.Clear();
				}
			}
		}

		/// <summary>
		/// Runs each step on the next form that opens (a dialog or a message box, modal in the steps before).
		/// </summary>
		private static void OnNextForms(params Action<Form>[] steps)
		{
			var queue = new Queue<Action<Form>>(steps);
			var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
			var timer = new Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && !seen.Contains(f));
				if (form == null) return;
				seen.Add(form);
				s_Dialogs.Add(form);
				Action<Form> step = queue.Dequeue();
				if (queue.Count == 0) timer.Dispose();
				// Run after the tick, so that the timer ticks again while the step waits on a modal form.
				form.BeginInvoke(step, form);
			};
			timer.Start();
		}

		private static void Fill(Form form, string control, string text)
		{
			form.Controls[control].Text = text;
		}

		private static void Click(Form form, string button)
		{
			((IButtonControl)form.Controls[button]).PerformClick();
		}

		/// <summary>
		/// The text of a message box (under Mono a form that keeps it in a field).
		/// </summary>
		private static string MessageText(Form box)
		{
			return (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
		}
	}
}
