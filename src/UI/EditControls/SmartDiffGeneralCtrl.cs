namespace Quest.MaintenancePlan.UI.EditControls
{
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// This class represents the user interface for General Properties for the Smart Diff Database Storage task.
    /// </summary>
    public partial class SmartDiffGeneralCtrl : Components.Alias.SmartDiffGeneralAbstractCtrl, Components.IAllowesDatbaseSelection
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SmartDiffGeneralCtrl"/> class.
        /// </summary>
        public SmartDiffGeneralCtrl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Gets or sets a value indicating whether the AllowesDatbaseSelection.
        /// </summary>
        [DefaultValue(true)]
        public bool AllowesDatbaseSelection
        {
            get
            {
                // Visible reads false whenever the panel itself is not shown, even after being set
                // to true, so this can differ from the last value assigned.
                return this.selectDatabases.Visible;
            }

            set
            {
                // Hiding the selector lets the Fill-docked destination control take over the space
                // it used.
                this.selectDatabases.Visible = value;
            }
        }

        /// <summary>
        /// On initialize instance.
        /// </summary>
        protected override void OnInitializeInstance()
        {
            base.OnInitializeInstance();
            // The base call runs first so Instance is ready before both child controls receive it.
            this.selectDatabases.Task = Instance;
            this.Destination.Instance = Instance;
        }

        /// <summary>
        /// Task connection name changed.
        /// </summary>
        protected override void TaskConnectionNameChanged()
        {
            base.TaskConnectionNameChanged();
            // Reassigning the task makes the database list follow the new connection.
            this.selectDatabases.Task = Instance;
        }

        /// <summary>
        /// Dispose.
        /// </summary>
        /// <param name="disposing">disposing param.</param>
        protected override void Dispose(bool disposing)
        {
            // components is null when the designer created no container-held components.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
