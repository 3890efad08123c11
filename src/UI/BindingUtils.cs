using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Quest.MaintenancePlan.UI
{
	/// <summary>
	/// Binds control properties to model properties by name. A binding writes to the model as
	/// the control's value changes and reads again when the model tells of a change; binding a
	/// property again replaces its old binding.
	/// </summary>
	public static class BindingUtils
	{
		private const string EnabledProperty = "Enabled";

		public static Binding Bind(IBindableComponent control, string property, object source, string member)
		{
			Binding old = control.DataBindings[property];
			if (old != null)
			{
				Stop(old);
				control.DataBindings.Remove(old);
			}
			if (source == null)
				return null;
			// A control's Enabled only shows the model's state (and reads false while a modal window
			// disables its form), so it is never written back.
			Binding binding = control.DataBindings.Add(property, source, member, true,
				property == "Enabled" ? DataSourceUpdateMode.Never : DataSourceUpdateMode.OnPropertyChanged);
			FollowChanges(binding, source as INotifyPropertyChanged, member);
			return binding;
		}

		/// <summary>
		/// Reads the binding again on each change of its member, for runtimes whose bindings
		/// listen only to "MemberChanged" events; the handler goes once the binding is removed.
		/// Mono counts a binding as binding only once its control has a handle, which a control
		/// hidden from the start never gets, so IsBinding is not asked.
		/// </summary>
		private static void FollowChanges(Binding binding, INotifyPropertyChanged source, string member)
		{
			if (source == null)
				return;
			PropertyChangedEventHandler handler = null;
			handler = (sender, e) =>
			{
				if (binding.BindableComponent == null)
					source.PropertyChanged -= handler;
				else if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == member)
					SafeReadValue(binding.BindableComponent, binding.PropertyName);
			};
			source.PropertyChanged += handler;
		}

		public static void Bind(IBindableComponent[] controls, string property, object source, string member)
		{
			foreach (IBindableComponent control in controls)
				Bind(control, property, source, member);
		}

		/// <summary>
		/// Fills a combo with a list of named values (Name shown, Value kept) and binds its
		/// selected value to the model.
		/// </summary>
		public static void BindCombo(IBindableComponent control, object source, string member, IList list)
		{
			PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(control);
			properties["DisplayMember"].SetValue(control, "Name");
			properties["ValueMember"].SetValue(control, "Value");
			properties["DataSource"].SetValue(control, list);
			Bind(control, properties["SelectedValue"] != null ? "SelectedValue" : "EditValue", source, member);
		}

		public static void BindEditValue(IBindableComponent control, object source, string enabledMember, string valueMember)
		{
			BindEnabled(control, source, enabledMember, "EditValue", valueMember);
		}

		public static void BindCheckBox(IBindableComponent control, object source, string enabledMember, string checkedMember)
		{
			BindEnabled(control, source, enabledMember, "Checked", checkedMember);
		}

		public static void BindTextBox(IBindableComponent control, object source, string enabledMember, string textMember)
		{
			BindEnabled(control, source, enabledMember, "Text", textMember);
		}

		public static void BindValue(IBindableComponent control, object source, string enabledMember, string valueMember)
		{
			BindEnabled(control, source, enabledMember, "Value", valueMember);
		}

		/// <summary>
		/// Binds a file list control's files and Enabled; its browser picks in the given mode.
		/// </summary>
		public static void BindFileList(Components.Backup.SelectFileList control, object source, Quest.MaintenancePlan.Components.BrowserMode mode, string enabledMember, string listMember)
		{
			control.Mode = mode;
			BindEnabled(control, source, enabledMember, "FileList", listMember);
		}

		private static void BindEnabled(IBindableComponent control, object source, string enabledMember, string property, string member)
		{
			Bind(control, EnabledProperty, source, enabledMember);
			Bind(control, property, source, member);
		}

		/// <summary>
		/// Reads a bound property again from the model; a failing read is ignored.
		/// </summary>
		public static void SafeReadValue(IBindableComponent control, string property)
		{
			Binding binding = control.DataBindings[property];
			if (binding == null)
				return;
			try
			{
				binding.ReadValue();
			}
			catch (System.Exception)
			{
			}
		}

		public static void SafeReadValue(IBindableComponent[] controls, string property)
		{
			foreach (IBindableComponent control in controls)
				SafeReadValue(control, property);
		}

		/// <summary>
		/// Writes a bound property to the model; a failing write is ignored.
		/// </summary>
		public static void SafeWriteValue(IBindableComponent control, string property)
		{
			Binding binding = control.DataBindings[property];
			if (binding == null)
				return;
			try
			{
				binding.WriteValue();
			}
			catch (System.Exception)
			{
			}
		}

		/// <summary>
		/// For a control that raises no change event for the property: writes it after a change.
		/// </summary>
		public static void SafeWriteValueOnPropertyChanged(IBindableComponent control, string property)
		{
			SafeWriteValue(control, property);
		}

		/// <summary>
		/// Reads every bound property of a control again.
		/// </summary>
		public static void Refresh(IBindableComponent control)
		{
			foreach (Binding binding in control.DataBindings)
				SafeReadValue(control, binding.PropertyName);
		}

		/// <summary>
		/// Mono leaves a removed binding listening to its control, so it writes no more.
		/// </summary>
		private static void Stop(Binding binding)
		{
			binding.DataSourceUpdateMode = DataSourceUpdateMode.Never;
		}

		/// <summary>
		/// Drops the bindings of a control and of the controls inside it.
		/// </summary>
		public static void ClearBinding(Control control)
		{
			foreach (Binding binding in control.DataBindings)
				Stop(binding);
			control.DataBindings.Clear();
			foreach (Control child in control.Controls)
				ClearBinding(child);
		}
	}
}
