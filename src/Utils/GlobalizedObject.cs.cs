using System;
using System.Collections;
using System.ComponentModel;

using Quest.MaintenancePlan.Utils.GlobalizedProperties;
using System.Collections.Generic;
namespace Quest.MaintenancePlan.Utils
{
	/// <summary>
	/// This class describes a globalized object - one with a globalized displayname, description and category.
	/// </summary>
	public class GlobalizedObject : ICustomTypeDescriptor, IDisposable
	{
		#region Exceptions
		/// <summary>
		/// An optional global exception dictionary if you wish to display error conditions.
		/// </summary>
		[NonSerialized]
		private Dictionary<string, Exception> exceptions = null;
		#endregion
		
		/// <summary>
		/// The globalized property collection for this object.
		/// </summary>
		[NonSerialized]
		private PropertyDescriptorCollection globalizedProps = null;

		#region Type Descriptor overrides
		/// <summary>
		/// Get the attributes for this instance.
		/// </summary>
		/// <returns></returns>
		public AttributeCollection GetAttributes()
		{
			// Passing true makes TypeDescriptor skip this ICustomTypeDescriptor implementation.
			// Without it, this call and the forwarding calls below would come back here and
			// recurse.
			return TypeDescriptor.GetAttributes(this, true);
		}

		/// <summary>
		/// Get the class name of this instance
		/// </summary>
		/// <returns></returns>
		public String GetClassName()
		{
			return TypeDescriptor.GetClassName(this, true);
		}

		/// <summary>
		/// Get the component name of this instance
		/// </summary>
		/// <returns></returns>
		public String GetComponentName()
		{
			return TypeDescriptor.GetComponentName(this, true);
		}

		/// <summary>
		/// Get the type converter for this instance
		/// </summary>
		/// <returns></returns>
		public TypeConverter GetConverter()
		{
			return TypeDescriptor.GetConverter(this, true);
		}

		/// <summary>
		/// Get the default event
		/// </summary>
		/// <returns></returns>
		public EventDescriptor GetDefaultEvent()
		{
			return TypeDescriptor.GetDefaultEvent(this, true);
		}

		/// <summary>
		/// Gets the default property
		/// </summary>
		/// <returns></returns>
		public PropertyDescriptor GetDefaultProperty()
		{
			return TypeDescriptor.GetDefaultProperty(this, true);
		}

		/// <summary>
		/// Gets the editor of this instance
		/// </summary>
		/// <param name="editorBaseType"></param>
		/// <returns></returns>
		public object GetEditor(Type editorBaseType)
		{
			return TypeDescriptor.GetEditor(this, editorBaseType, true);
		}

		/// <summary>
		/// Gets events for this instance.
		/// </summary>
		/// <param name="attributes"></param>
		/// <returns></returns>
		public EventDescriptorCollection GetEvents(Attribute[] attributes)
		{
			return TypeDescriptor.GetEvents(this, attributes, true);
		}

		/// <summary>
		/// Gets events for this instance.
		/// </summary>
		/// <returns></returns>
		public EventDescriptorCollection GetEvents()
		{
			return TypeDescriptor.GetEvents(this, true);
		}

		/// <summary>
		/// Gets the collection of properties.  This differs from the stock implementation in that
		/// it will use our globalized property descriptors instead.
		/// </summary>
		/// <param name="attributes"></param>
		/// <returns></returns>
		public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
		{
			// The wrapped collection is built once and cached until OnPropertiesUpdated clears it.
			// Both overloads fill and return the same field.
			if (globalizedProps == null)
			{
				PropertyDescriptorCollection props = TypeDescriptor.GetProperties(this, attributes, true);
				globalizedProps = new PropertyDescriptorCollection(null);
                GlobalizedPropertyDescriptor globalde;

				foreach(PropertyDescriptor oProp in props)
				{
					// Subclasses drop properties through PropertyFilter and lock them through
					// ForceReadOnly.
					if(PropertyFilter(oProp))
					{
						globalde = new GlobalizedPropertyDescriptor(this, oProp);
						if (ForceReadOnly(oProp))
							globalde.SetForceReadOnly(true);
						globalizedProps.Add(globalde);
					}
				}

				// Sort the collection.
				globalizedProps = globalizedProps.Sort(new PropertySorter());
			}

			return globalizedProps;
		}

		/// <summary>
		/// Gets the collection of properties.  This differs from the stock implementation in that
		/// it will use our globalized property descriptors instead.
		/// </summary>
		/// <returns></returns>
		public PropertyDescriptorCollection GetProperties()
		{
			if (globalizedProps == null)
			{
				PropertyDescriptorCollection props = TypeDescriptor.GetProperties(this, true);
				globalizedProps = new PropertyDescriptorCollection(null);
                GlobalizedPropertyDescriptor globalde;
				foreach(PropertyDescriptor oProp in props)
				{
					if(PropertyFilter(oProp))
					{
                        globalde = new GlobalizedPropertyDescriptor(this, oProp);
						if (ForceReadOnly(oProp))
							globalde.SetForceReadOnly(true);
						globalizedProps.Add(globalde);
					}
				}

				// Sort the collection.
				globalizedProps = globalizedProps.Sort(new PropertySorter());
			}

			return globalizedProps;
		}

		/// <summary>
		/// Get the owner of the properties.
		/// </summary>
		/// <param name="pd"></param>
		/// <returns></returns>
		public Object GetPropertyOwner(PropertyDescriptor pd)
		{
			// The wrapped descriptors read and write values on this instance.
			return this;
		}
		#endregion

		#region PropertySorter Class
		/// <summary>
		/// Class that is used to sort properties.
		/// </summary>
		private class PropertySorter : IComparer
		{
			/// <summary>
			/// Orders by SortOrder ascending, then by DisplayName using a culture-sensitive
			/// comparison.
			/// </summary>
			public int Compare(Object x, Object y)
			{
                GlobalizedPropertyDescriptor x1 = (GlobalizedPropertyDescriptor)x;
                GlobalizedPropertyDescriptor y1 = (GlobalizedPropertyDescriptor)y;
                if (x1.SortOrder == y1.SortOrder)
                    return String.Compare(x1.DisplayName, y1.DisplayName);
                else
                    return (x1.SortOrder - y1.SortOrder);
			}
		}
		#endregion

		/// <summary>
		/// Allows the implementing class to define a property filter.  No base implementation.
		/// </summary>
		/// <param name="oProp"></param>
		/// <returns></returns>
		protected virtual bool PropertyFilter(PropertyDescriptor oProp)
		{
			// The default keeps every property.
			return true;
		}

		/// <summary>
		/// Allows the implementing class to force a property to be readonly.  No base implementation.
		/// </summary>
		/// <param name="oProp"></param>
		/// <returns></returns>
		protected virtual bool ForceReadOnly(PropertyDescriptor oProp)
		{
			// The default forces nothing to read-only.
			return false;
		}

		#region Properties / Events
		/// <summary>
		/// This event is called when properties are revalidated.
		/// </summary>
        [NonSerialized]
		private EventHandler propertiesUpdated = null;
		#endregion

		virtual protected void Dispose(Boolean disposing)
		{
			// Drops every subscriber to the update event.
			this.propertiesUpdated = null;
		}

		public void Dispose()
		{
			Dispose(true);
		}

		#region Exception Handling
		/// <summary>
		/// Fires a revalidation event when an exception is reported for a property without a recorded exception.
		/// </summary>
		/// <param name="propertyname"></param>
		/// <param name="exc"></param>
		public void InvalidValue(String propertyname, Exception exc)
		{
			InvalidValue(propertyname, exc, null);
		}

		/// <summary>
		/// Fires a revalidation event when an exception is reported for a property without a recorded exception.
		/// </summary>
		/// <param name="propertyname"></param>
		/// <param name="exc"></param>
		/// <param name="otherProperties"></param>
		internal void InvalidValue(String propertyname, Exception exc, String[] otherProperties)
		{
			bool doRevalidate = false;

			// A null exception does nothing. Otherwise, a name with no entry in the dictionary
			// triggers a rebuild. The name must not be null, because ContainsKey rejects null.
			if(exc != null)
			{
				if(exceptions == null)
					exceptions = new Dictionary<string, Exception>();

                if (!exceptions.ContainsKey(propertyname))
					doRevalidate = true;
			}

			if(doRevalidate)
				OnPropertiesUpdated(this, null);
		}
		#endregion

		#region Event Handling
		/// <summary>
		/// When properties have been updated, clears the cached property collection.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		public void OnPropertiesUpdated(object sender, EventArgs args)
		{
			// Clearing the cache makes the next GetProperties call rebuild, re-running the filter
			// and the read-only checks.
			globalizedProps = null;
		}

		private void InternalPropertiesUpdated(object sender, EventArgs args)
		{
			// Subscribers always receive this object as sender, whatever sender was passed in.
			if(propertiesUpdated != null)
				propertiesUpdated.Invoke(this, args);
		}
		#endregion
	}
}
