/*
 * Shows the available task types as one expanded group of icon links, and a left press on a link
 * starts a copy drag carrying its DefinedUtilizeTask. The DefinedTask setter builds the links and
 * stores each task in its item's Tag. OnMouseDown picks up that Tag, and the next OnMouseMove
 * hands it to DoDragDrop. Hot and pressed links are drawn with a custom box, whose brush and pen
 * are cached between paints and released in Dispose.
 */
using System.Windows.Forms;
using System.Drawing;
using Quest.MaintenancePlan.PL;
using Quest.MaintenancePlan.PL.MaintenanceTask;
using Quest.MaintenancePlan.PL.Utils;
using DevExpress.XtraNavBar;
using DevExpress.XtraNavBar.ViewInfo;

namespace Quest.MaintenancePlan.UI.PlanControls
{
  internal class TaskDefinition: NavBarControl
  {
    #region Fields
    /// <summary>
    /// Holds the Tag of the link pressed last until a mouse move turns it into a drag. Null means
    /// no drag is pending.
    /// </summary>
    private object dragDrop;
    private DefinedUtilizeTask[] defined;
    private readonly NavBarGroup taskGroup;

    /// <summary>
    /// The brush and pen are kept across paints and rebuilt only when the appearance colors change.
    /// </summary>
    private Brush drawBrush;
    private Pen drawPen;
    #endregion

    #region Constructors
    public TaskDefinition()
      : base()
    {
      this.Font = Components.Alias.CacheFont.Font;
      TabStop = false;
      this.PaintStyleKind = NavBarViewKind.ExplorerBar;
      this.taskGroup = new NavBarGroup("Tasks")
      {
        Expanded   = true,
        GroupCaptionUseImage = NavBarImage.Large,
        GroupStyle = NavBarGroupStyle.LargeIconsText, 
        NavigationPaneVisible = false,
      };
      // Whatever groups the base control starts with are dropped, so the links only ever go into
      // taskGroup.
      this.Groups.Clear();
      this.Groups.Add(this.taskGroup);
    }
    #endregion

    #region Methods
    internal DefinedUtilizeTask[] DefinedTask
    {
      get 
      { 
        return this.defined; 
      }  
      set
      {
        // Assigning null stores null but keeps the links already shown.
        this.defined = value;
        if (this.defined != null)
        {
          // The draw handler is detached during the rebuild and attached again after it, so it is
          // subscribed exactly once however often the property is set.
          this.CustomDrawLink -= OnCustomDrawLink;
          this.Items.Clear();
          NavBarItem g;
          foreach (DefinedUtilizeTask defined in this.defined)
          {
            // Each item is captioned from the task's CoreClass and carries the task itself in Tag.
            // That Tag is what a drag later delivers.
            g = new NavBarItem(ReflectionUtils.ClassDescription(defined.CoreClass))
            {
              Tag        = defined,
              SmallImage = defined.SmallBitmap,
            };
            this.Items.Add(g);
            this.taskGroup.ItemLinks.Add(new NavBarItemLink(g));
          }
          this.CustomDrawLink += OnCustomDrawLink;
        }
      }
    }
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (this.drawBrush != null)
        {
          this.drawBrush.Dispose();
          this.drawBrush = null;
        }
        if (this.drawPen != null)
        {
          this.drawPen.Dispose();
          this.drawPen = null;
        }
      }
      base.Dispose(disposing);
    }
    #endregion

    #region Events Handlers
    protected override void OnMouseDown(MouseEventArgs e)
    {
      base.OnMouseDown(e);
      // Only the left button starts a drag, and only when links exist to hit.
      if ((e.Button == MouseButtons.Left) && (this.Items.Count > 0))
      {
        NavBarHitInfo hi = CalcHitInfo(e.Location);
        if (hi.Link != null)
          this.dragDrop = (hi.Link.Item != null) ? hi.Link.Item.Tag : null;       
      }
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
      if (this.dragDrop != null)
      {
        // Cleared before the drag starts, so the moves DoDragDrop's loop passes on here start no
        // second drag: one press starts one drag.
        object data = this.dragDrop;
        this.dragDrop = null;
        // The Copy effect leaves the task in the list, so a drop target receives a reference to
        // the same DefinedUtilizeTask.
        this.DoDragDrop(data, DragDropEffects.Copy);
      }
      base.OnMouseMove(e);
    }


    private void OnCustomDrawLink(object sender, CustomDrawNavBarElementEventArgs e)
    {
      NavLinkInfoArgs link = (NavLinkInfoArgs)e.ObjectInfo;
      // Links that are neither hot nor pressed are left to the default drawing.
      if ((link.State == DevExpress.Utils.Drawing.ObjectState.Pressed) || 
          (link.State == DevExpress.Utils.Drawing.ObjectState.Hot))
      {
        // The box runs from the image's top-left corner to 2 pixels short of the link's right and
        // bottom edges. For example, an image at Left 4, Top 3 with RealBounds.Right 150 and
        // Height 24 gives a box 144 wide and 22 high.
        Rectangle r = new Rectangle(link.ImageRectangle.Left, link.ImageRectangle.Top,
                                    e.RealBounds.Right - link.ImageRectangle.Left - 2, e.RealBounds.Height - 2);
        if (e.Appearance.Options.UseBackColor)
        {
          // The cached brush is replaced only when the requested back color differs, and the old
          // one is disposed first.
          if ((this.drawBrush == null) || 
              ((this.drawBrush as SolidBrush).Color != e.Appearance.BackColor))
          {
            if (this.drawBrush != null)
              this.drawBrush.Dispose();
            this.drawBrush = new SolidBrush(e.Appearance.BackColor);
          }
          e.Graphics.FillRectangle(this.drawBrush, r);
        }
        if (e.Appearance.Options.UseBorderColor)
        {
          // The pen follows the same rule, keyed on the border color.
          if ((this.drawPen == null) || (this.drawPen.Color != e.Appearance.BorderColor))
          {
            if (this.drawPen != null)
              this.drawPen.Dispose();
            this.drawPen = new Pen(e.Appearance.BorderColor);
          }
          e.Graphics.DrawRectangle(this.drawPen, r);
        }
      }
    }
    #endregion

  }
}
