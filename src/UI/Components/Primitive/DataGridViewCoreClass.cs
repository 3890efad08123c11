using System.Windows.Forms;
using System.ComponentModel;

namespace Quest.MaintenancePlan.UI.Components.Primitive
{
    /// <summary>
    /// Base class for other DataGridView classes. The idea is to decide in one place (here) which
    /// properties should be set to a custom value within derived classes.
    /// </summary>
    public class DataGridViewCoreClass : DataGridView
    {
        /// <summary>
        /// The container for the control.
        /// Not in use currently.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">Tru if managed resources should be disposed; false otherwise.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only created by InitializeComponent, which both constructors call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// Hides the base property with a getter that is always true. Code holding a DataGridView
        /// reference still reaches the base property.
        /// </summary>
        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Browsable(false)]
        public new bool ReadOnly
        {
            get { return true; }
        }

        /// <summary>
        /// Always false through this type, so rows cannot be added from here.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(false)]
        public new bool AllowUserToAddRows
        {
            get { return false; }
        }

        /// <summary>
        /// Always false through this type, so rows cannot be deleted from here.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(false)]
        public new bool AllowUserToDeleteRows
        {
            get { return false; }
        }

        /// <summary>
        /// Class constructor.
        /// </summary>
        public DataGridViewCoreClass()
        {
            InitializeComponent();
            base.ReadOnly = true;
            base.AllowUserToAddRows = false;
            base.AllowUserToDeleteRows = false;
        }

        /// <summary>
        /// Class constructor.
        /// </summary>
        /// <param name="container">container</param>
        public DataGridViewCoreClass(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);

            // Registering with the container lets the container dispose this grid together with
            // its other components.
            InitializeComponent();
            base.ReadOnly = true;
            base.AllowUserToAddRows = false;
            base.AllowUserToDeleteRows = false;
        }
    }
}
