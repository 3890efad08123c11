// Stand-in for the editors of DevExpress.XtraEditors (DevExpress WinForms): TextEdit, ButtonEdit,
// MemoEdit, ComboBoxEdit, LookUpEdit, CheckEdit, SpinEdit, DateEdit, TimeEdit and RadioGroup, each
// built on the System.Windows.Forms control closest to it. EditValue raises EditValueChanged; the
// other bindable properties raise the <Name>Changed events of their WinForms base.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	/// <summary>
	/// Each editor keeps a Properties object and re-applies its settings whenever that object
	/// raises PropertiesChanged, and raises EditValueChanged from the change event of its WinForms
	/// base. SpinEdit is the only editor that applies its settings once in its constructor, and
	/// only RadioGroup builds its controls, one radio button per item, anew on each change.
	/// </summary>
	public enum ImageLocation { Default, MiddleCenter, MiddleLeft, MiddleRight }

	public class TextEdit : TextBox
	{
		public TextEdit()
		{
			Properties = CreateProperties();
			Properties.PropertiesChanged += delegate { OnPropertiesChanged(); };
		}

		internal virtual RepositoryItemTextEdit CreateProperties() { return new RepositoryItemTextEdit(); }

		public RepositoryItemTextEdit Properties { get; }

		[Bindable(true), DefaultValue(null)]
		public object EditValue
		{
			get { return Text; }
			set { Text = value == null ? "" : value.ToString(); }
		}

		public event EventHandler EditValueChanged;

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			// EditValue returns Text here, so a number or other object set through it comes back
			// as a string, unlike DevExpress, where EditValue keeps the object that was set.
			EditValueChanged?.Invoke(this, EventArgs.Empty);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			Properties.RaiseKeyDown(this, e);
		}

		/// <summary>Shows the settings of Properties.</summary>
		internal virtual void OnPropertiesChanged()
		{
			base.ReadOnly = Properties.ReadOnly;
			// A MaxLength of 0 caps input at 32767 characters in this stub, unlike DevExpress,
			// where 0 sets no limit.
			base.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
			PasswordChar = Properties.PasswordChar;
			Properties.Appearance.ApplyTo(this);
		}
	}

	public class MemoEdit : TextEdit
	{
		public MemoEdit()
		{
			Multiline = true;
			AcceptsReturn = true;
			ScrollBars = ScrollBars.Vertical;
		}
	}

	/// <summary>A text edit with buttons at its right side that raise ButtonClick.</summary>
	public class ButtonEdit : TextEdit
	{
		readonly List<Button> buttons = new List<Button>();

		internal override RepositoryItemTextEdit CreateProperties() { return new RepositoryItemButtonEdit(); }

		public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }

		public event ButtonPressedEventHandler ButtonClick;

		void OnClickButton()
		{
			// Handlers get empty event arguments here, unlike DevExpress, whose e.Button names the
			// button that was pressed.
			ButtonClick?.Invoke(this, new ButtonPressedEventArgs());
			Properties.RaiseButtonClick(this);
		}

		internal override void OnPropertiesChanged()
		{
			base.OnPropertiesChanged();
			if (Properties.TextEditStyle != TextEditStyles.Standard) base.ReadOnly = true;
			foreach (Button b in buttons) { Controls.Remove(b); b.Dispose(); }
			buttons.Clear();
			foreach (EditorButton eb in Properties.Buttons)
			{
				if (!eb.Visible) continue;
				Button b = new Button
				{
					Text = eb.Image == null ? eb.Glyph : "",
					Image = eb.Image,
					Enabled = eb.Enabled,
					Width = eb.Width > 0 ? eb.Width : 18,
					Dock = eb.IsLeft ? DockStyle.Left : DockStyle.Right,
					TabStop = false,
					Cursor = Cursors.Default,
				};
				b.Click += delegate { OnClickButton(); };
				buttons.Add(b);
				Controls.Add(b);
			}
		}
	}

	public class ComboBoxEdit : ComboBox
	{
		public ComboBoxEdit()
		{
			Properties = new RepositoryItemComboBox();
			Properties.PropertiesChanged += delegate { OnPropertiesChanged(); };
		}

		public RepositoryItemComboBox Properties { get; }

		[Bindable(true), DefaultValue(null)]
		public object EditValue
		{
			get { return SelectedIndex >= 0 ? SelectedItem : Text; }
			set
			{
				int i = value == null ? -1 : Items.IndexOf(value);
				if (i >= 0) SelectedIndex = i;
				else { SelectedIndex = -1; Text = value == null ? "" : value.ToString(); }
			}
		}

		public event EventHandler EditValueChanged;

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			EditValueChanged?.Invoke(this, EventArgs.Empty);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			if (SelectedIndex < 0) EditValueChanged?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>Any text can be shown; typing is refused unless TextEditStyle is Standard and the editor is not read-only.</summary>
		bool RefusesTyping { get { return Properties.TextEditStyle != TextEditStyles.Standard || Properties.ReadOnly; } }

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			Properties.RaiseKeyDown(this, e);
			if (RefusesTyping && e.KeyCode == Keys.Delete) e.Handled = true;
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			if (RefusesTyping) e.Handled = true;
			base.OnKeyPress(e);
		}

		void OnPropertiesChanged()
		{
			object selected = SelectedItem;
			bool same = Items.Count == Properties.Items.Count;
			for (int i = 0; same && i < Items.Count; i++) same = Equals(Items[i], Properties.Items[i]);
			if (!same)
			{
				BeginUpdate();
				Items.Clear();
				foreach (object o in Properties.Items) Items.Add(o);
				EndUpdate();
				if (selected != null) SelectedIndex = Items.IndexOf(selected);
			}
			Properties.Appearance.ApplyTo(this);
		}

		public bool IsPopupOpen { get { return DroppedDown; } }
		public void ShowPopup() { DroppedDown = true; }

		/// <summary>Raised when the drop-down button is pressed.</summary>
		public event ButtonPressedEventHandler ButtonClick;

		protected override void OnDropDown(EventArgs e)
		{
			base.OnDropDown(e);
			if (Properties.ReadOnly) DroppedDown = false;
			ButtonClick?.Invoke(this, new ButtonPressedEventArgs());
		}
	}

	/// <summary>A drop-down list bound to DataSource; EditValue is the ValueMember of the chosen row.</summary>
	public class LookUpEdit : ComboBox
	{
		object appliedSource;
		string appliedDisplay = "", appliedValue = "";

		public LookUpEdit()
		{
			DropDownStyle = ComboBoxStyle.DropDownList;
			Properties = new RepositoryItemLookUpEdit();
			Properties.PropertiesChanged += delegate { OnPropertiesChanged(); };
		}

		public RepositoryItemLookUpEdit Properties { get; }

		[Bindable(true), DefaultValue(null)]
		public object EditValue
		{
			get { return SelectedIndex < 0 ? null : string.IsNullOrEmpty(ValueMember) ? SelectedItem : SelectedValue; }
			set
			{
				if (value == null) SelectedIndex = -1;
				else if (string.IsNullOrEmpty(ValueMember)) SelectedIndex = Items.IndexOf(value);
				else SelectedValue = value;
			}
		}

		/// <summary>The chosen row's display text, which the editor selects whole after a pick.</summary>
		public new string SelectedText
		{
			get { return Text; }
		}

		public event EventHandler EditValueChanged;

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			EditValueChanged?.Invoke(this, EventArgs.Empty);
		}

		void OnPropertiesChanged()
		{
			// Only what changed in Properties is passed on, so a list set on the control itself stays.
			if (!Equals(appliedSource, Properties.DataSource)) DataSource = appliedSource = Properties.DataSource;
			if (appliedDisplay != Properties.DisplayMember) DisplayMember = appliedDisplay = Properties.DisplayMember;
			if (appliedValue != Properties.ValueMember) ValueMember = appliedValue = Properties.ValueMember;
			Properties.Appearance.ApplyTo(this);
		}

		protected override void OnDropDown(EventArgs e)
		{
			base.OnDropDown(e);
			if (Properties.ReadOnly) DroppedDown = false;
		}
	}

	public class CheckEdit : CheckBox
	{
		public CheckEdit()
		{
			Properties = new RepositoryItemCheckEdit();
			Properties.PropertiesChanged += delegate { OnPropertiesChanged(); };
		}

		public RepositoryItemCheckEdit Properties { get; }

		[Bindable(true), DefaultValue(false)]
		public object EditValue
		{
			get { return Checked; }
			// Any value other than true unchecks the box in this stub, while DevExpress compares
			// it with ValueChecked and ValueUnchecked.
			set { Checked = value is bool b && b; }
		}

		public event EventHandler EditValueChanged;

		protected override void OnCheckedChanged(EventArgs e)
		{
			base.OnCheckedChanged(e);
			EditValueChanged?.Invoke(this, EventArgs.Empty);
		}

		void OnPropertiesChanged()
		{
			Text = Properties.Caption;
			AutoCheck = !Properties.ReadOnly;
			Properties.Appearance.ApplyTo(this);
		}
	}

	/// <summary>A numeric up-down; MinValue and MaxValue both 0 mean no limits.</summary>
	public class SpinEdit : NumericUpDown
	{
		public SpinEdit()
		{
			Properties = new RepositoryItemSpinEdit();
			Properties.PropertiesChanged += delegate { OnPropertiesChanged(); };
			OnPropertiesChanged();
		}

		public RepositoryItemSpinEdit Properties { get; }

		[Bindable(true), DefaultValue(null)]
		public object EditValue
		{
			get { return Value; }
			set { Value = Math.Min(Maximum, Math.Max(Minimum, value == null ? 0m : Convert.ToDecimal(value))); }
		}

		public event EventHandler EditValueChanged;

		protected override void OnValueChanged(EventArgs e)
		{
			base.OnValueChanged(e);
			EditValueChanged?.Invoke(this, EventArgs.Empty);
		}

		void OnPropertiesChanged()
		{
			bool limited = Properties.MinValue != 0 || Properties.MaxValue != 0;
			Minimum = limited ? Properties.MinValue : decimal.MinValue;
			Maximum = limited ? Properties.MaxValue : decimal.MaxValue;
			DecimalPlaces = Properties.IsFloatValue ? 2 : 0;
			ReadOnly = Properties.ReadOnly;
			Increment = 1;
			Properties.Appearance.ApplyTo(this);
		}
	}

	/// <summary>A date-time picker whose EditValue is its value; null leaves the shown value as it is.</summary>
	public abstract class DateTimeEditBase : DateTimePicker
	{
		[Bindable(true), DefaultValue(null)]
		public object EditValue
		{
			get { return Value; }
			set
			{
				// In this stub null keeps the date already shown, unlike DevExpress, where a null
				// EditValue leaves the editor empty.
				if (value == null) return;
				DateTime d = Convert.ToDateTime(value);
				Value = d < MinDate ? MinDate : d > MaxDate ? MaxDate : d;
			}
		}

		public event EventHandler EditValueChanged;

		protected override void OnValueChanged(EventArgs e)
		{
			base.OnValueChanged(e);
			EditValueChanged?.Invoke(this, EventArgs.Empty);
		}
	}

	public class DateEdit : DateTimeEditBase
	{
		public DateEdit()
		{
			Properties = new RepositoryItemDateEdit();
			Properties.PropertiesChanged += delegate { Properties.Appearance.ApplyTo(this); };
			Format = DateTimePickerFormat.Short;
		}

		public RepositoryItemDateEdit Properties { get; }
	}

	public class TimeEdit : DateTimeEditBase
	{
		public TimeEdit()
		{
			Properties = new RepositoryItemTimeEdit();
			Properties.PropertiesChanged += delegate { Properties.Appearance.ApplyTo(this); };
			Format = DateTimePickerFormat.Time;
			ShowUpDown = true;
		}

		public RepositoryItemTimeEdit Properties { get; }
	}

	/// <summary>One radio button per item of Properties.Items; EditValue is the chosen item's Value.</summary>
	public class RadioGroup : Panel, ISupportInitialize
	{
		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
		readonly List<RadioButton> buttons = new List<RadioButton>();
		int selectedIndex = -1;

		public RadioGroup()
		{
			Properties = new RepositoryItemRadioGroup();
			Properties.PropertiesChanged += delegate { OnPropertiesChanged(); };
		}

		public RepositoryItemRadioGroup Properties { get; }

		[Bindable(true), DefaultValue(-1)]
		public int SelectedIndex
		{
			get { return selectedIndex; }
			set
			{
				if (value < -1 || value >= Properties.Items.Count) value = -1;
				bool changed = value != selectedIndex;
				selectedIndex = value;
				for (int i = 0; i < buttons.Count; i++) buttons[i].Checked = i == value;
				if (!changed) return;
				SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
				EditValueChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		[Bindable(true), DefaultValue(null)]
		public object EditValue
		{
			get { return selectedIndex >= 0 ? Properties.Items[selectedIndex].Value : null; }
			set
			{
				int found = -1;
				for (int i = 0; i < Properties.Items.Count && found < 0; i++)
					if (Equals(Properties.Items[i].Value, value)) found = i;
				SelectedIndex = found;
			}
		}

		public event EventHandler SelectedIndexChanged;
		public event EventHandler EditValueChanged;

		void OnPropertiesChanged()
		{
			Properties.Appearance.ApplyTo(this);
			base.BorderStyle = ListBoxControl.BorderStyleOf(Properties.BorderStyle);
			SuspendLayout();
			foreach (RadioButton b in buttons) { Controls.Remove(b); b.Dispose(); }
			buttons.Clear();
			for (int i = 0; i < Properties.Items.Count; i++)
			{
				int index = i;
				RadioButton b = new RadioButton
				{
					Text = Properties.Items[i].Description,
					Enabled = Properties.Items[i].Enabled && !Properties.ReadOnly,
					Checked = i == selectedIndex,
					AutoCheck = false,
					BackColor = Color.Transparent,
				};
				b.Click += delegate { if (!Properties.ReadOnly) SelectedIndex = index; };
				buttons.Add(b);
				Controls.Add(b);
			}
			if (selectedIndex >= Properties.Items.Count) SelectedIndex = -1;
			ResumeLayout(false);
			LayoutButtons();
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			LayoutButtons();
		}

		/// <summary>Stacks the buttons when there is height for them, else puts them side by side.</summary>
		void LayoutButtons()
		{
			int n = buttons.Count;
			if (n == 0) return;
			Rectangle r = DisplayRectangle;
			bool stacked = r.Height >= n * 18;
			for (int i = 0; i < n; i++)
			{
				buttons[i].Bounds = stacked
					? new Rectangle(r.X + 2, r.Y + i * r.Height / n, r.Width - 4, r.Height / n)
					: new Rectangle(r.X + i * r.Width / n, r.Y, r.Width / n, r.Height);
			}
		}
	}
}
