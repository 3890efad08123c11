using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using Quest.MaintenancePlan.PL.Interfaces;
using Quest.MaintenancePlan.PL.Utils;

namespace Quest.MaintenancePlan.PL.Core
{
	/// <summary>
	/// Base of every plan object: a parent, child items, change notification, deletion, its
	/// edit dialog and its XML form. Notifications wait while the element is locked, initialising
	/// or being edited; an edit sends the names it held back when it ends.
	/// </summary>
	public abstract class Element : INotifyPropertyChanged, ISupportInitialize
	{
		#region Fields
		private readonly List<Element> items = new List<Element>();
		private readonly List<string> pending = new List<string>();
		private Element parent;
		private int lockCount;
		private int initCount;
		private int editCount;
		private Point location;
		private Size size;
		#endregion

		#region Events
		public event PropertyChangedEventHandler PropertyChanged;

		public event EventHandler OnDelete;
		#endregion

		#region Tree
		/// <summary>
		/// Setting the parent attaches the element to the parent's list and detaches it from the
		/// old one; null detaches it. The new parent may refuse the element by throwing.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public Element Parent
		{
			get { return parent; }
			set
			{
				if (ReferenceEquals(parent, value))
					return;
				if (value != null)
					value.Attach(this);
				if (parent != null)
					parent.Detach(this);
				parent = value;
			}
		}

		[Browsable(false)]
		public ReadOnlyCollection<Element> AllowedItems
		{
			get { return items.AsReadOnly(); }
		}

		/// <summary>
		/// Makes a sub-object (a schedule, options) belong to this element without listing it.
		/// </summary>
		protected T Own<T>(T child) where T : Element
		{
			child.parent = this;
			child.PropertyChanged += (sender, e) => OnOwnedChanged();
			return child;
		}

		/// <summary>
		/// A sub-object changed; an owner whose own properties follow it tells of them here.
		/// </summary>
		protected virtual void OnOwnedChanged()
		{
		}

		protected internal virtual void Attach(Element child)
		{
			items.Add(child);
		}

		protected internal virtual void Detach(Element child)
		{
			items.Remove(child);
		}

		/// <summary>
		/// Deletes the children, detaches the element and tells its controls.
		/// </summary>
		public virtual void Delete()
		{
			foreach (Element child in items.ToArray())
				child.Delete();
			Parent = null;
			if (OnDelete != null)
				OnDelete(this, EventArgs.Empty);
		}

		/// <summary>
		/// Opens the dialog the program has for this element; true when the user accepts.
		/// </summary>
		public virtual bool EditGUI()
		{
			return ReflectionUtils.EditGUI(this, EditModeUI.Edit);
		}
		#endregion

		#region Layout
		[Browsable(false), XmlIgnore]
		public virtual Point Location
		{
			get { return location; }
			set { Set(ref location, value, "Location"); }
		}

		[Browsable(false), XmlIgnore]
		public virtual Size Size
		{
			get { return size; }
			set { Set(ref size, value, "Size"); }
		}
		#endregion

		#region Notification
		public void Lock()
		{
			lockCount++;
		}

		public void Unlock()
		{
			if (lockCount > 0)
				lockCount--;
		}

		public void BeginInit()
		{
			initCount++;
		}

		public void EndInit()
		{
			if (initCount > 0)
				initCount--;
		}

		public void BeginEdit()
		{
			editCount++;
		}

		public void EndEdit()
		{
			if (editCount > 0 && --editCount == 0)
			{
				string[] names = pending.ToArray();
				pending.Clear();
				foreach (string name in names)
					OnPropertyChanged(name);
			}
		}

		protected void OnPropertyChanged(string propertyName)
		{
			if (lockCount > 0 || initCount > 0)
				return;
			if (editCount > 0)
			{
				if (!pending.Contains(propertyName))
					pending.Add(propertyName);
				return;
			}
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Stores a new value and tells of it; false when the value was already there.
		/// </summary>
		protected bool Set<T>(ref T field, T value, string propertyName)
		{
			if (EqualityComparer<T>.Default.Equals(field, value))
				return false;
			field = value;
			OnPropertyChanged(propertyName);
			return true;
		}

		/// <summary>
		/// The caption of a property, from its Description attribute.
		/// </summary>
		public string PropertyDescription(string propertyName)
		{
			PropertyDescriptor property = TypeDescriptor.GetProperties(this)[propertyName];
			return property == null ? propertyName : property.Description;
		}
		#endregion

		#region XML
		/// <summary>
		/// Writes the element: its settable simple properties as attributes, its own sub-objects
		/// and then its children as elements.
		/// </summary>
		public virtual void SaveTo(XmlElement node)
		{
			foreach (PropertyInfo property in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
			{
				if (Attribute.IsDefined(property, typeof(XmlIgnoreAttribute), true) || property.GetIndexParameters().Length > 0)
					continue;
				if (IsSimple(property))
					node.SetAttribute(property.Name, TypeDescriptor.GetConverter(property.PropertyType).ConvertToInvariantString(property.GetValue(this, null)));
				else if (IsOwned(property))
					((Element)property.GetValue(this, null)).SaveTo(XmlHelper.AppendElement(node, property.Name));
			}
			foreach (Element child in SavedItems())
			{
				XmlElement childNode = XmlHelper.AppendElement(node, "Item");
				childNode.SetAttribute("Type", child.GetType().FullName);
				child.SaveTo(childNode);
			}
		}

		/// <summary>
		/// Reads what SaveTo wrote; the children replace the ones there were. A child of a type
		/// this program lacks is skipped and counted in <paramref name="skipped"/>.
		/// </summary>
		public virtual void LoadFrom(XmlElement node, ref int skipped)
		{
			BeginInit();
			try
			{
				LoadProperties(node, ref skipped, true);
				foreach (Element child in SavedItems())
					child.Delete();
				foreach (XmlNode childNode in node.ChildNodes)
				{
					if (childNode.Name != "Item")
						continue;
					Type type = GetType().Assembly.GetType(((XmlElement)childNode).GetAttribute("Type"));
					if (type == null || !typeof(Element).IsAssignableFrom(type))
					{
						skipped++;
						continue;
					}
					Element child = (Element)Activator.CreateInstance(type, true);
					child.LoadFrom((XmlElement)childNode, ref skipped);
					child.Parent = this;
				}
			}
			finally
			{
				EndInit();
			}
			LoadContents(node, ref skipped);
		}

		/// <summary>
		/// Puts back the properties and sub-objects SaveTo wrote, leaving the children as they
		/// are, and tells of the change: how a cancelled dialog undoes its edits.
		/// </summary>
		public virtual void RestoreFrom(XmlElement node)
		{
			int skipped = 0;
			BeginInit();
			try
			{
				LoadProperties(node, ref skipped, false);
			}
			finally
			{
				EndInit();
			}
			OnPropertyChanged(string.Empty);
			LoadContents(node, ref skipped);
		}

		/// <summary>
		/// Reads what an element's SaveTo writes beyond its properties, sub-objects and children;
		/// LoadFrom and RestoreFrom call it last.
		/// </summary>
		protected virtual void LoadContents(XmlElement node, ref int skipped)
		{
		}

		private void LoadProperties(XmlElement node, ref int skipped, bool children)
		{
			foreach (PropertyInfo property in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
			{
				if (Attribute.IsDefined(property, typeof(XmlIgnoreAttribute), true) || property.GetIndexParameters().Length > 0)
					continue;
				if (IsSimple(property))
				{
					XmlAttribute attribute = node.Attributes[property.Name];
					if (attribute != null)
						property.SetValue(this, TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString(attribute.Value), null);
				}
				else if (IsOwned(property) && node[property.Name] != null)
				{
					Element owned = (Element)property.GetValue(this, null);
					if (children)
						owned.LoadFrom(node[property.Name], ref skipped);
					else
						owned.RestoreFrom(node[property.Name]);
				}
			}
		}

		/// <summary>
		/// The children SaveTo writes and LoadFrom replaces.
		/// </summary>
		protected virtual IEnumerable<Element> SavedItems()
		{
			return items.ToArray();
		}

		/// <summary>
		/// A sub-object the element owns: a read-only property of an element type with a private
		/// setter.
		/// </summary>
		private static bool IsOwned(PropertyInfo property)
		{
			return typeof(Element).IsAssignableFrom(property.PropertyType) && property.GetSetMethod() == null && property.GetSetMethod(true) != null;
		}

		private static bool IsSimple(PropertyInfo property)
		{
			if (!property.CanWrite || property.GetSetMethod() == null || property.PropertyType == typeof(object))
				return false;
			TypeConverter converter = TypeDescriptor.GetConverter(property.PropertyType);
			return converter.CanConvertTo(typeof(string)) && converter.CanConvertFrom(typeof(string));
		}
		#endregion
	}

	/// <summary>
	/// An element with a name.
	/// </summary>
	public abstract class ElementNamed : Element
	{
		private string name = string.Empty;

		[Description("Name")]
		public virtual string Name
		{
			get { return name; }
			set { Set(ref name, value ?? string.Empty, "Name"); }
		}

		[Browsable(false), XmlIgnore]
		public virtual int MaxNameLength
		{
			get { return 128; }
		}

		/// <summary>
		/// Compares the name with another, ignoring case: 0 when they are the same.
		/// </summary>
		public int CompareByName(string other)
		{
			return string.Compare(Name, other, StringComparison.CurrentCultureIgnoreCase);
		}

		public override string ToString()
		{
			return Name;
		}
	}

	/// <summary>
	/// A named element with a description: a plan or a subplan.
	/// </summary>
	public abstract class ElementDescribed : ElementNamed
	{
		private string description = string.Empty;

		[Description("Description")]
		public string Description
		{
			get { return description; }
			set { Set(ref description, value ?? string.Empty, "Description"); }
		}

		[Browsable(false), XmlIgnore]
		public int MaxDescriptionLength
		{
			get { return 1024; }
		}
	}
}
