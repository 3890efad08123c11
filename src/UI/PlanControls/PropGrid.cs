/*
 * Extends PropertyGrid with a designer-style setup. Each constructor runs InitializeComponent,
 * which creates the components container, and then the empty CustomInitialize hook. Dispose
 * releases that container before the base class cleans up.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace Quest.MaintenancePlan.UI.PlanControls
{
  public class PropGrid: PropertyGrid
  {
    #region Fields Definitional
  
    #endregion

    #region NonControls Members

    #endregion

    #region Custom Initialize Instance
    private void CustomInitialize() {
    }
    #endregion

    #region Constructors

    public PropGrid()
      : base()
    {
      this.InitializeComponent();
      this.CustomInitialize();
    }

    public PropGrid(System.ComponentModel.IContainer container)
      : base()
    {
      // The grid is registered with the given container so that disposing the container also
      // disposes the grid. A null container throws here.
      container.Add(this);
      
      this.InitializeComponent();
      this.CustomInitialize();
    }
    #endregion

    #region Own Message Procedures
    #endregion

    #region Message Handlers

    #endregion

    #region Dispose
    protected override void Dispose(bool disposing)
    {
      // Only a managed dispose releases the container. The finalizer path leaves it to its own
      // finalization.
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion

    #region Component Designer generated code
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
    }
    #endregion
    #region Nested types

    #endregion
  }
}
