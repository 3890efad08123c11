// Stand-in for DevExpress.XtraEditors.Repository (DevExpress WinForms): the settings objects behind
// each editor (its Properties) and behind the grid's in-cell editors. A change that the editor can
// show is passed to it through PropertiesChanged.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
	/// <summary>Input mask settings.</summary>
	public class MaskProperties
	{
		public string EditMask { get; set; } = "";
	}

	public class RepositoryItem : Component, ISupportInitialize
	{
		bool readOnly;
		int updates;

		public RepositoryItem()
		{
			Appearance.Changed += delegate { OnPropertiesChanged(); };
		}

		/// <summary>Raised when a setting its editor shows has changed.</summary>
		internal event EventHandler PropertiesChanged;
		protected void OnPropertiesChanged() { if (updates == 0) PropertiesChanged?.Invoke(this, EventArgs.Empty); }

		public string Name { get; set; }
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public BorderStyles BorderStyle { get; set; }
		public bool ReadOnly { get { return readOnly; } set { readOnly = value; OnPropertiesChanged(); } }
		public FormatInfo DisplayFormat { get; } = new FormatInfo();
		public FormatInfo EditFormat { get; } = new FormatInfo();
		public DefaultBoolean AllowNullInput { get; set; }

		public event KeyEventHandler KeyDown;
		internal void RaiseKeyDown(object sender, KeyEventArgs e) { KeyDown?.Invoke(sender, e); }

		public void BeginUpdate() { updates++; }
		public void EndUpdate() { if (updates > 0 && --updates == 0) OnPropertiesChanged(); }
		public void BeginInit() { BeginUpdate(); }
		public void EndInit() { EndUpdate(); }
	}

	public class RepositoryItemTextEdit : RepositoryItem
	{
		int maxLength;
		char passwordChar;
		string nullText = "";

		public int MaxLength { get { return maxLength; } set { maxLength = value; OnPropertiesChanged(); } }
		public char PasswordChar { get { return passwordChar; } set { passwordChar = value; OnPropertiesChanged(); } }
		public string NullText { get { return nullText; } set { nullText = value ?? ""; OnPropertiesChanged(); } }
		public MaskProperties Mask { get; } = new MaskProperties();
		public bool HideSelection { get; set; } = true;
	}

	public class RepositoryItemButtonEdit : RepositoryItemTextEdit
	{
		TextEditStyles textEditStyle;

		public RepositoryItemButtonEdit()
		{
			Buttons.Changed += delegate { OnPropertiesChanged(); };
		}

		public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
		public TextEditStyles TextEditStyle { get { return textEditStyle; } set { textEditStyle = value; OnPropertiesChanged(); } }

		public event ButtonPressedEventHandler ButtonClick;
		/// <summary>
		/// The arguments are built without the button that was pressed, unlike DevExpress, whose
		/// ButtonPressedEventArgs names the EditorButton clicked.
		/// </summary>
		internal void RaiseButtonClick(object sender) { ButtonClick?.Invoke(sender, new ButtonPressedEventArgs()); }
	}

	/// <summary>Settings of an editor with a drop-down.</summary>
	public class RepositoryItemPopupBase : RepositoryItemButtonEdit
	{
		public ResizeMode PopupResizeMode { get; set; }
		public bool CloseOnLostFocus { get; set; } = true;
		public bool ShowPopupCloseButton { get; set; } = true;
	}

	public class RepositoryItemComboBox : RepositoryItemPopupBase
	{
		public RepositoryItemComboBox()
		{
			Items.Changed += delegate { OnPropertiesChanged(); };
		}

		public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
		public bool AutoComplete { get; set; } = true;
		public bool CaseSensitiveSearch { get; set; }
		public bool HotTrackItems { get; set; } = true;
	}

	public class RepositoryItemLookUpEdit : RepositoryItemPopupBase
	{
		object dataSource;
		string displayMember = "", valueMember = "";

		public object DataSource { get { return dataSource; } set { dataSource = value; OnPropertiesChanged(); } }
		public string DisplayMember { get { return displayMember; } set { displayMember = value ?? ""; OnPropertiesChanged(); } }
		public string ValueMember { get { return valueMember; } set { valueMember = value ?? ""; OnPropertiesChanged(); } }
		public bool ShowHeader { get; set; } = true;
		public bool ShowFooter { get; set; } = true;
		public SearchMode SearchMode { get; set; }
	}

	public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
	{
		decimal minValue, maxValue;
		bool isFloatValue = true;

		public decimal MinValue { get { return minValue; } set { minValue = value; OnPropertiesChanged(); } }
		public decimal MaxValue { get { return maxValue; } set { maxValue = value; OnPropertiesChanged(); } }
		public bool IsFloatValue { get { return isFloatValue; } set { isFloatValue = value; OnPropertiesChanged(); } }
	}

	/// <summary>
	/// Empty in this stub, while the DevExpress class adds time-editing settings of its own.
	/// </summary>
	public class RepositoryItemTimeEdit : RepositoryItemButtonEdit { }

	public class RepositoryItemDateEdit : RepositoryItemButtonEdit
	{
		public bool ShowClear { get; set; } = true;
		public RepositoryItemTimeEdit VistaTimeProperties { get; } = new RepositoryItemTimeEdit();
	}

	public class RepositoryItemCheckEdit : RepositoryItem
	{
		string caption = "";

		public string Caption { get { return caption; } set { caption = value ?? ""; OnPropertiesChanged(); } }
		public CheckStyles CheckStyle { get; set; }

		public event EventHandler CheckedChanged;
		internal void RaiseCheckedChanged(object sender) { CheckedChanged?.Invoke(sender, EventArgs.Empty); }
	}

	public class RepositoryItemRadioGroup : RepositoryItem
	{
		public RepositoryItemRadioGroup()
		{
			Items.Changed += delegate { OnPropertiesChanged(); };
		}

		public RadioGroupItemCollection Items { get; private set; } = new RadioGroupItemCollection();
	}
}
