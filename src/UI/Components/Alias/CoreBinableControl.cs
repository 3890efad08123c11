using System.ComponentModel;
using Quest.MaintenancePlan.PL.Core;

namespace Quest.MaintenancePlan.UI.Components.Alias
{
    /// <summary>
    /// A control that edits one model object of type T.
    /// </summary>
    public interface ICoreBinableControl<T>
    {
        T Instance { get; set; }
    }

    /// <summary>
    /// Base of the controls that edit one model object: setting Instance binds the control
    /// (OnInitializeInstance) and passes the object's changes on: a changed connection name and
    /// a changed engine switch to their own virtuals, every other change to OnPropertyChanged.
    /// </summary>
    public class CoreBinableControl<T> : CoreControl, ICoreBinableControl<T> where T : Element
    {
        #region Fields
        private T instance;
        #endregion

        #region Properties
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DefaultValue(null)]
        public T Instance
        {
            get { return instance; }
            set
            {
                if (ReferenceEquals(instance, value))
                    return;
                if (instance != null)
                    instance.PropertyChanged -= InstancePropertyChanged;
                instance = value;
                if (instance != null)
                {
                    OnInitializeInstance();
                    instance.PropertyChanged += InstancePropertyChanged;
                }
            }
        }

        /// <summary>
        /// The title of the page that shows the control.
        /// </summary>
        [DefaultValue("")]
        public virtual string Caption
        {
            get { return Text; }
            set { Text = value; }
        }
        #endregion

        #region Virtual methods
        /// <summary>
        /// Binds the controls to a newly set Instance.
        /// </summary>
        protected virtual void OnInitializeInstance()
        {
        }

        protected virtual void OnPropertyChanged(string property)
        {
        }

        protected virtual void TaskConnectionNameChanged()
        {
        }

        protected virtual void LiteSpeedEnabledChanged()
        {
        }
        #endregion

        #region Event handlers
        private void InstancePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "TaskConnectionName":
                    TaskConnectionNameChanged();
                    break;
                case "LiteSpeedEnabled":
                    LiteSpeedEnabledChanged();
                    break;
                default:
                    OnPropertyChanged(e.PropertyName);
                    break;
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && instance != null)
                instance.PropertyChanged -= InstancePropertyChanged;
            base.Dispose(disposing);
        }
    }
}
