/*
 * Base for a user-painted, focusable control that shows one plan Element of type T. Assigning
 * InnerObject, directly or through Element, is marshaled to the UI thread. It unhooks the old
 * element's OnDelete and PropertyChanged handlers, then runs OnInitialize under the new element's
 * Lock and hooks those handlers. After that, the element's property changes reach the virtual
 * OnPropertyChanged, and its deletion removes this control from its parent.
 */
using System;
using Quest.MaintenancePlan.PL.Core;
using Quest.MaintenancePlan.UI.Components;

namespace Quest.MaintenancePlan.UI.TaskControls
{
  public class CoreTaskControl<T> : Components.Alias.CoreControl, ICoreTaskControl
    where T: Element
  {
    #region Fields
    private T innerObject;
    #endregion

    #region Constructors
    public CoreTaskControl()
      : base()
    {
      // UserPaint, AllPaintingInWmPaint and DoubleBuffer together give flicker-free owner drawing.
      // ResizeRedraw repaints after every size change.
      this.SetStyle(
            System.Windows.Forms.ControlStyles.UserPaint |
            System.Windows.Forms.ControlStyles.ResizeRedraw |
            System.Windows.Forms.ControlStyles.Selectable |
            System.Windows.Forms.ControlStyles.UserMouse |
            System.Windows.Forms.ControlStyles.AllPaintingInWmPaint |
            System.Windows.Forms.ControlStyles.DoubleBuffer,
            true);
      this.BorderStyle = System.Windows.Forms.BorderStyle.None;
    }
    #endregion

    #region Methods For Set/Unset Event of InnerObject
    private void SetEvent()
    {
      if (InnerObject != null)
      {
        this.InnerObject.OnDelete       += InnerObjectDelete;
        this.InnerObject.PropertyChanged += InnerObjectPropertyChanged;
      }
    }

    private void UnsetEvent()
    {
      if (InnerObject != null)
      {
        this.InnerObject.OnDelete       -= InnerObjectDelete;
        this.InnerObject.PropertyChanged -= InnerObjectPropertyChanged;
      }
    }
    #endregion

    #region Methods for Type Safe Set/Unset Event ofInnerObject
    private delegate void SetInvokeElement(T element);

    private void DoInvokeSetInnerObject(T value)
    {
      // The reference is compared again here because this runs after Invoke may have marshaled the
      // call, when InnerObject could already hold value.
      if (!ReferenceEquals(value, InnerObject))
      {
        if (!ReferenceEquals(InnerObject, null))
        {
          UnsetEvent();
        }
        innerObject = value;
        if (!ReferenceEquals(InnerObject, null))
        {
          // OnInitialize and the handler hookup both run while the element is locked. The finally
          // block unlocks it even if either one throws.
          InnerObject.Lock();
          try
          {
            OnInitialize();
            SetEvent();
          }
          finally
          {
            InnerObject.Unlock();
          }
        }
      }
    }
    #endregion

    #region Safe Oper by Deleting Control
    private delegate void DeleteInvokeElement(System.Windows.Forms.Control sender);
    private void DoInvokeDeleteControl(System.Windows.Forms.Control sender)
    {
      // With no parent, there is nothing to remove from, and the call does nothing.
      if (!ReferenceEquals(this.Parent, null))
      {
        Parent.Controls.Remove(sender);
      }
    }
    #endregion

    #region Virtual Methods INITIALISE and EVENT
    protected virtual void OnInitialize()
    {
      // The control's Location and Size are passed to BindingUtils.Bind together with the
      // element's properties of the same names.
      BindingUtils.Bind(this, "Location", this.InnerObject, "Location");
      BindingUtils.Bind(this, "Size", this.InnerObject, "Size");
    }

    protected virtual void OnPropertyChanged(string property)
    { }

    protected virtual void OnContextMenu(System.Windows.Forms.ContextMenuStrip contextMenu)
    {}

    /// <summary>
    /// A press takes the focus, which Mono does not give a container control with no children,
    /// so that the keys (Delete, arrows) then act on this shape.
    /// </summary>
    protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
    {
      Focus();
      base.OnMouseDown(e);
    }
    #endregion

    #region Event's Handler
    private void InnerObjectPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
      OnPropertyChanged(e.PropertyName);
    }

    private void InnerObjectDelete(object sender, EventArgs e)
    {
      // On a worker thread the handlers are detached first, and the removal is then marshaled to
      // the UI thread, because Controls.Remove must run there.
      if (this.InvokeRequired)
      {
        this.UnsetEvent();
        this.Invoke(new DeleteInvokeElement(DoInvokeDeleteControl), this);
        return;
      }
      DoInvokeDeleteControl(this);
    }
    #endregion

    #region Propertires
    internal T InnerObject
    {
      get 
      { 
        return innerObject; 
      }
      set
      {
        // Assigning the same reference does nothing, so no Invoke or rehooking takes place.
        if (!ReferenceEquals(value, innerObject))
        {
          if (this.InvokeRequired)
          {
            this.Invoke(new SetInvokeElement(DoInvokeSetInnerObject), value);
          }
          else
          {
            DoInvokeSetInnerObject(value);
          }
        }
      }
    }

    public Element Element
    {
      get { return this.InnerObject; }
      // A null passes the cast. Any value that is not a T throws InvalidCastException.
      set { this.InnerObject = (T)value; }
    }

    protected System.Windows.Forms.ContextMenuStrip ContextMenu
    {
      get
      {
        // A new, unowned strip is built on each get. It stays empty when no element is set, and
        // otherwise derived controls fill it in OnContextMenu.
        System.Windows.Forms.ContextMenuStrip result = new System.Windows.Forms.ContextMenuStrip();
        if (!ReferenceEquals(InnerObject, null))
        {
          OnContextMenu(result);
        }
        return result;
      }
    }
    #endregion

    #region Actions
    public void Delete(object sender, EventArgs e)
    {
      T tmp = InnerObject;
      // Clearing InnerObject first unhooks InnerObjectDelete. Any OnDelete that tmp.Delete raises
      // therefore no longer reaches this control, and the control removes itself directly.
      InnerObject = null;
      if (!ReferenceEquals(tmp, null))
      {
        tmp.Delete();
      }
      DoInvokeDeleteControl(this);
    }

    #endregion

    #region Events
    public event EventHandler OnDelete;
    #endregion


  }
}
