using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Quest.MaintenancePlan.Interfaces.Edit;
using Quest.MaintenancePlan.PL.Interfaces;
using Quest.MaintenancePlan.PL.MaintenanceTask;

namespace Quest.MaintenancePlan.PL.Utils
{
	/// <summary>
	/// Names a model class's dialog by its class name, so the model refers to no UI type.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = true)]
	public sealed class EditUIAttribute : Attribute
	{
		public EditUIAttribute(string typeName)
		{
			TypeName = typeName;
		}

		public string TypeName { get; private set; }
	}

	/// <summary>
	/// The one place where the model finds the program's dialogs and task edit controls: by
	/// reflection over this assembly.
	/// </summary>
	public static class ReflectionUtils
	{
		private const string BinableControlName = "CoreBinableControl`1";

		private static IEnumerable<Type> ProgramTypes
		{
			get { return typeof(ReflectionUtils).Assembly.GetTypes().Where(t => !t.IsAbstract && !t.ContainsGenericParameters); }
		}

		/// <summary>
		/// The dialog for a model type: the one its EditUI attribute names, else one whose generic
		/// base is made for exactly that type. Null when the program has none.
		/// </summary>
		public static Type FindEditUI(Type modelType)
		{
			IEnumerable<Type> dialogs = ProgramTypes.Where(t => typeof(IEditUI).IsAssignableFrom(t));
			EditUIAttribute attribute = (EditUIAttribute)Attribute.GetCustomAttribute(modelType, typeof(EditUIAttribute), true);
			if (attribute != null)
				return dialogs.FirstOrDefault(t => t.Name == attribute.TypeName);
			return dialogs.FirstOrDefault(t => GenericBases(t).Any(b => b.GetGenericArguments().Contains(modelType)));
		}

		/// <summary>
		/// Opens the dialog for an object; true when the user accepts.
		/// </summary>
		public static bool EditGUI(object instance, EditModeUI mode)
		{
			Type type = FindEditUI(instance.GetType());
			if (type == null)
				throw new NotSupportedException("No dialog edits " + ClassDescription(instance.GetType()));
			IEditUI editUI = (IEditUI)Activator.CreateInstance(type);
			try
			{
				return editUI.Edit(instance, mode);
			}
			finally
			{
				IDisposable disposable = editUI as IDisposable;
				if (disposable != null)
					disposable.Dispose();
			}
		}

		/// <summary>
		/// A new window of the program that the model asks for by its interface, e.g. IExecuteUI.
		/// </summary>
		public static T CreateUI<T>() where T : class
		{
			Type type = ProgramTypes.FirstOrDefault(t => typeof(T).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null);
			if (type == null)
				throw new NotSupportedException("No window shows " + typeof(T).Name);
			return (T)Activator.CreateInstance(type);
		}

		/// <summary>
		/// New instances of the controls that edit a task type: those marked with
		/// MaintenanceTaskEditAttribute for it and those built on CoreBinableControl of it, by
		/// class name; a typed base another of them derives from is left out.
		/// </summary>
		public static object[] DefinitionEditControls<T>()
		{
			Type[] controls = ProgramTypes
				.Where(t => !typeof(IEditUI).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null)
				.Where(t => t.GetCustomAttributes(typeof(MaintenanceTaskEditAttribute), true).Cast<MaintenanceTaskEditAttribute>().Any(a => a.TaskType == typeof(T))
				            || GenericBases(t).Any(b => b.GetGenericTypeDefinition().Name == BinableControlName && b.GetGenericArguments()[0] == typeof(T)))
				.ToArray();
			return controls.Where(t => !controls.Any(c => c.IsSubclassOf(t)))
				.OrderBy(t => t.Name)
				.Select(Activator.CreateInstance)
				.ToArray();
		}

		/// <summary>
		/// The name a class shows to the user, from its Description attribute, else its name.
		/// </summary>
		public static string ClassDescription(Type type)
		{
			DescriptionAttribute attribute = (DescriptionAttribute)Attribute.GetCustomAttribute(type, typeof(DescriptionAttribute), true);
			return attribute == null ? type.Name : attribute.Description;
		}

		private static IEnumerable<Type> GenericBases(Type type)
		{
			for (Type b = type.BaseType; b != null; b = b.BaseType)
				if (b.IsGenericType)
					yield return b;
		}
	}
}
