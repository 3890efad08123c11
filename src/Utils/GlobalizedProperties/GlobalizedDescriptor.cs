/*
 * Wraps an existing PropertyDescriptor so a property grid shows localized text and can lock a
 * property. Display name, description and category come from string resources named by the
 * Globalized* attributes, while value access, reset and serialization pass straight to the wrapped
 * descriptor. SortOrder is read once from a PropertyOrderAttribute at construction,
 * SetForceReadOnly overrides editability, and SetValue reports each outcome back to the owning
 * GlobalizedObject through InvalidValue. PropertyChangeAttribute and PropertyOrderAttribute are
 * the attributes this wrapper inspects.
 */
using System;
using System.ComponentModel;
using Quest.Shared.Resources;

namespace Quest.MaintenancePlan.Utils.GlobalizedProperties
{
    class GlobalizedPropertyDescriptor : PropertyDescriptor
    {
        private PropertyDescriptor basePropertyDescriptor;
        private bool forceReadOnly;
        private GlobalizedObject globalizedObject;
        /// <summary>
        /// Default for properties without a PropertyOrderAttribute; the constructor overwrites it
        /// with the Order of the first such attribute it finds and stops scanning there.
        /// </summary>
        private int sortOrder = 1000;

        /// <summary>
        /// globalizedObject is kept for IsReadOnly, which reads the current value from it rather
        /// than from a component argument.
        /// </summary>
        public GlobalizedPropertyDescriptor(GlobalizedObject globalizedObject,PropertyDescriptor basePropertyDescriptor)
            : base(basePropertyDescriptor)
        {
            this.basePropertyDescriptor = basePropertyDescriptor;
            this.globalizedObject = globalizedObject;

            foreach (Attribute attribute in this.basePropertyDescriptor.Attributes)
            {
                PropertyOrderAttribute porderAttribute = attribute as PropertyOrderAttribute;
                if (porderAttribute != null)
                {
                    sortOrder = porderAttribute.Order;
                    break;
                }
            }
        }

        public int SortOrder
        {
            get 
            {
                return sortOrder;
            }
        }

        public GlobalizedObject GlobalizedObject
        {
            get
            {
                return globalizedObject;
            }
        }

        public override string DisplayName
        {
            get
            {
                // The first GlobalizedNameAttribute decides: its Value is looked up as a string
                // through ResourceExtractor.Instance, which reads the
                // .Properties.Resources.resources stream of this assembly; the base display name
                // is used only when no such attribute is present.
                foreach (Attribute attribute in basePropertyDescriptor.Attributes)
                {
                    GlobalizedNameAttribute impl = attribute as GlobalizedNameAttribute;
                    if (impl != null)
                        return ResourceExtractor.Instance.GetResource<string>(impl.Value);
                }
                return basePropertyDescriptor.DisplayName;
            }
        }

        public override string Description
        {
            get
            {
                // Same lookup as DisplayName, keyed by GlobalizedDescriptionAttribute.
                foreach (Attribute attribute in basePropertyDescriptor.Attributes)
                {
                    GlobalizedDescriptionAttribute impl = attribute as GlobalizedDescriptionAttribute;
                    if (impl != null)
                        return ResourceExtractor.Instance.GetResource<string>(impl.Value);
                }
                return basePropertyDescriptor.Description;
            }
        }

        public override string Category
        {
            get
            {
                // Same lookup, keyed by GlobalizedCategoryAttribute; a property grid groups
                // properties under this text.
                foreach (Attribute attribute in basePropertyDescriptor.Attributes)
                {
                    GlobalizedCategoryAttribute impl = attribute as GlobalizedCategoryAttribute;
                    if (impl != null)
                        return ResourceExtractor.Instance.GetResource<string>(impl.Value);
                }
                return basePropertyDescriptor.Category;
            }
        }

        /// <summary>
        /// While this is true, IsReadOnly answers true before any other check.
        /// </summary>
        internal void SetForceReadOnly(bool readOnly)
        {
            this.forceReadOnly = readOnly;
        }

        public override bool CanResetValue(object component)
        {
            return basePropertyDescriptor.CanResetValue(component);
        }

        public override Type ComponentType
        {
            get
            {
                return basePropertyDescriptor.ComponentType;
            }
        }

        public override object GetValue(object component)
        {
            return basePropertyDescriptor.GetValue(component);
        }

        public override bool IsReadOnly
        {
            get
            {
                // Order of precedence: forced read-only first, then an IFromString value that
                // reports CanFromString makes the property editable even when the base is
                // read-only, otherwise the base answer.
                if (this.forceReadOnly)
                {
                    return true;
                }

                // The interface is found by its simple name, and the value is read from the stored
                // GlobalizedObject, not from a component passed to the other methods.
                if (this.PropertyType.GetInterface("IFromString") != null)
                {
                    IFromString value = this.GetValue(this.GlobalizedObject) as IFromString;
                    if (value != null && value.CanFromString)
                        return false;
                }

                return basePropertyDescriptor.IsReadOnly;
            }
        }

        public override Type PropertyType
        {
            get
            {
                return basePropertyDescriptor.PropertyType;
            }
        }

        public override void ResetValue(object component)
        {
            basePropertyDescriptor.ResetValue(component);
        }

        public override void SetValue(object component, object value)
        {
            try
            {
                // component must be a GlobalizedObject: after a successful set, InvalidValue is
                // called for this property name with a null exception.
                basePropertyDescriptor.SetValue(component, value);

                ((GlobalizedObject)component).InvalidValue(Name, null);

                foreach (Attribute attribute in this.Attributes)
                {
                    PropertyChangeAttribute pca = attribute as PropertyChangeAttribute;
                    if (pca != null && pca.CanChange)
                    {
                        break;
                    }
                }                
            }
            catch (Exception ex)
            {
                // The error is recorded when the stored value equals the one passed in (boxed
                // values too), so a failed set that left the old value in place records nothing.
                if (Equals(basePropertyDescriptor.GetValue(component), value))
                    ((GlobalizedObject)component).InvalidValue(Name, ex);
            }
        }

        public override bool ShouldSerializeValue(object component)
        {
            return basePropertyDescriptor.ShouldSerializeValue(component);
        }
    }

    /// <summary>
    /// Holds one boolean flag per property, read back through CanChange.
    /// </summary>
    [AttributeUsage(
    AttributeTargets.Property,
    AllowMultiple = false,
    Inherited = true)]
    class PropertyChangeAttribute : Attribute
    {
        private bool canChange;
        public PropertyChangeAttribute(bool canChange)
        {
            this.canChange = canChange;
        }

        public bool CanChange
        {
            get
            {
                return canChange;
            }
        }
    }

    /// <summary>
    /// Gives a property its position; GlobalizedPropertyDescriptor copies Order into its own
    /// SortOrder when built, so changing Order afterwards does not alter an existing descriptor.
    /// </summary>
    [AttributeUsage(
    AttributeTargets.Property,
    AllowMultiple = false,
    Inherited = true)]
    class PropertyOrderAttribute : Attribute
    {
        private int order;

        public PropertyOrderAttribute(int order)
        {
            this.order = order;
        }

        public int Order
        {
            get 
            {
                return order;
            }
            set
            {
                order = value;
            }
        }
    }
}
