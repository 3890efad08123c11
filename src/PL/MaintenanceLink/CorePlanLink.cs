using System;
using System.ComponentModel;
using System.Drawing;
using System.Xml;
using System.Xml.Serialization;
using Quest.MaintenancePlan.Interfaces.Enumerations;
using Quest.MaintenancePlan.PL.Core;
using Quest.MaintenancePlan.PL.MaintenanceHead;
using Quest.MaintenancePlan.PL.MaintenanceTask;
using Quest.MaintenancePlan.PL.Utils;
using Quest.MaintenancePlan.PL.Utils.Exceptions;
using Quest.MaintenancePlan.PL.Utils.Objects;

namespace Quest.MaintenancePlan.PL.MaintenanceLink
{
	/// <summary>
	/// A link from the task that owns it to another task of the subplan: the second task runs
	/// when the first ends with the chosen outcome, when an expression holds, or both. The link
	/// lays itself out between the two boxes: two side segments leave the boxes and a centre
	/// segment joins them; the rectangles are relative to the link's own bounds.
	/// </summary>
	[EditUI("PropertiesLinkEditUI")]
	public class CorePlanLink : ElementNamed
	{
		private const int Thickness = 8;
		private const int MinSpan = 32;

		private CorePlanTask toTask;
		private LinkConstraintType evalOp = LinkConstraintType.LOGICAL;
		private CompletionType value = CompletionType.Pass;
		private string expression = string.Empty;
		private bool logicalAnd = true;
		private int pendingToTask = -1;
		private Rectangle bounds;

		#region Ends
		[Browsable(false)]
		public CorePlanTask FromTask
		{
			get { return Parent as CorePlanTask; }
		}

		/// <summary>
		/// The task the link leads to: another task of the same subplan, not yet linked from this
		/// one.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public CorePlanTask ToTask
		{
			get { return toTask; }
			set
			{
				CorePlanTask from = FromTask;
				if (value != null && from != null)
				{
					if (ReferenceEquals(value, from))
						throw new MaintenancePlanException("A task cannot be linked to itself.");
					if (!ReferenceEquals(value.Parent, from.Parent))
						throw new MaintenancePlanException("Only tasks of the same subplan can be linked.");
					foreach (CorePlanLink link in from.AllowedItems)
						if (!ReferenceEquals(link, this) && ReferenceEquals(link.ToTask, value))
							throw new MaintenancePlanException("These tasks are already linked.");
				}
				toTask = value;
				OnChengedRef();
			}
		}
		#endregion

		#region Condition
		public LinkConstraintType EvalOp
		{
			get { return evalOp; }
			set
			{
				if (Set(ref evalOp, value, "EvalOp"))
				{
					OnPropertyChanged("CanModifyValue");
					OnPropertyChanged("CanModifyExpression");
					OnPropertyChanged("Position");
				}
			}
		}

		public CompletionType Value
		{
			get { return value; }
			set { Set(ref this.value, value, "Value"); }
		}

		public string Expression
		{
			get { return expression; }
			set { Set(ref expression, value ?? string.Empty, "Expression"); }
		}

		[Browsable(false)]
		public bool CanModifyValue
		{
			get { return evalOp != LinkConstraintType.FUNCTION; }
		}

		[Browsable(false)]
		public bool CanModifyExpression
		{
			get { return evalOp != LinkConstraintType.LOGICAL; }
		}

		/// <summary>
		/// With several links into one task: true when all must hold, false when one is enough.
		/// </summary>
		public bool LogicalAnd
		{
			get { return logicalAnd; }
			set
			{
				if (Set(ref logicalAnd, value, "LogicalAnd"))
					OnPropertyChanged("LogicalOr");
			}
		}

		[Browsable(false), XmlIgnore]
		public bool LogicalOr
		{
			get { return !LogicalAnd; }
			set { LogicalAnd = !value; }
		}

		[Browsable(false)]
		public NamedDescription[] LinkConstraintTypeList
		{
			get
			{
				return new[]
				{
					new NamedDescription("Constraint", LinkConstraintType.LOGICAL),
					new NamedDescription("Expression", LinkConstraintType.FUNCTION),
					new NamedDescription("Expression and Constraint", LinkConstraintType.LOGICAL_AND_FUNCTION),
					new NamedDescription("Expression or Constraint", LinkConstraintType.LOGICAL_OR_FUNCTION),
				};
			}
		}

		[Browsable(false)]
		public NamedDescription[] CompletionTypeList
		{
			get
			{
				return new[]
				{
					new NamedDescription("Success", CompletionType.Pass),
					new NamedDescription("Failure", CompletionType.Fail),
					new NamedDescription("Completion", CompletionType.Complete),
				};
			}
		}
		#endregion

		#region Menu
		/// <summary>
		/// The link's context menu: the outcomes, then AND and OR.
		/// </summary>
		public MenuDescription[] GetActionList()
		{
			NamedDescriptionState outcome = CanModifyValue ? NamedDescriptionState.NDS_Enabled : NamedDescriptionState.NDS_None;
			NamedDescription[] outcomes = CompletionTypeList;
			MenuDescription[] list = new MenuDescription[outcomes.Length + 3];
			for (int i = 0; i < outcomes.Length; i++)
				list[i] = new MenuDescription(outcomes[i].Name, outcomes[i].Value, outcome | Checked(value.Equals(outcomes[i].Value)));
			list[outcomes.Length] = new MenuDescription(string.Empty, null, NamedDescriptionState.NDS_None);
			list[outcomes.Length + 1] = new MenuDescription("Logical AND", true, NamedDescriptionState.NDS_Enabled | Checked(LogicalAnd));
			list[outcomes.Length + 2] = new MenuDescription("Logical OR", false, NamedDescriptionState.NDS_Enabled | Checked(LogicalOr));
			return list;
		}

		/// <summary>
		/// Carries out a menu entry of GetActionList by its value.
		/// </summary>
		public void ClassAction(object action)
		{
			if (action is CompletionType)
				Value = (CompletionType)action;
			else if (action is bool)
				LogicalAnd = (bool)action;
		}

		private static NamedDescriptionState Checked(bool check)
		{
			return check ? NamedDescriptionState.NDS_Check : NamedDescriptionState.NDS_None;
		}
		#endregion

		#region Layout
		/// <summary>
		/// The direction of the centre segment: horizontal when the boxes are above one another.
		/// </summary>
		[Browsable(false)]
		public LinkOrientation Orientation { get; private set; }

		/// <summary>
		/// True when the target box is the left (or upper) one, so the arrow is on that side.
		/// </summary>
		[Browsable(false)]
		public bool ToLeft { get; private set; }

		/// <summary>
		/// True when the arrow is drawn at the start of its segment.
		/// </summary>
		[Browsable(false)]
		public bool Swap
		{
			get { return ToLeft; }
		}

		[Browsable(false)]
		public Rectangle LeftSide { get; private set; }

		[Browsable(false)]
		public Rectangle CenterSide { get; private set; }

		[Browsable(false)]
		public Rectangle RigthSide { get; private set; }

		[Browsable(false)]
		public Rectangle FunctionSide { get; private set; }

		[Browsable(false), XmlIgnore]
		public Rectangle Position
		{
			get { return bounds; }
		}

		/// <summary>
		/// Set by the control's binding; the link's place follows its tasks alone.
		/// </summary>
		public override Point Location
		{
			get { return bounds.Location; }
			set { }
		}

		public override Size Size
		{
			get { return bounds.Size; }
			set { }
		}

		/// <summary>
		/// Lays the link out again after one of its tasks moved.
		/// </summary>
		public void OnChengedRef()
		{
			CorePlanTask from = FromTask;
			if (from == null || toTask == null)
				return;
			Rectangle a = from.Position;
			Rectangle b = toTask.Position;
			Point ca = Center(a);
			Point cb = Center(b);
			bool stacked = Math.Abs(cb.Y - ca.Y) > Math.Abs(cb.X - ca.X);
			// The layout is worked out for boxes side by side; boxes above one another are
			// transposed first and the result transposed back.
			if (stacked)
			{
				a = Transpose(a);
				b = Transpose(b);
			}
			ToLeft = Center(b).X < Center(a).X;
			Rectangle left = ToLeft ? b : a;
			Rectangle right = ToLeft ? a : b;
			int x1 = left.Right;
			int x2 = Math.Max(right.Left, x1 + MinSpan);
			int yl = Center(left).Y;
			int yr = Center(right).Y;
			int top = Math.Min(yl, yr) - Thickness / 2;
			int height = Math.Max(Math.Abs(yl - yr) + Thickness, 2 * Thickness);
			int width = x2 - x1;
			int mid = width / 2;
			Rectangle box = new Rectangle(x1, top, width, height);
			Rectangle leftSide = new Rectangle(0, yl - Thickness / 2 - top, mid + 2, Thickness);
			Rectangle rightSide = new Rectangle(mid, yr - Thickness / 2 - top, width - mid, Thickness);
			Rectangle center = new Rectangle(mid - 1, Math.Min(leftSide.Y, rightSide.Y), 4, Math.Abs(yl - yr) + Thickness);
			Rectangle function = new Rectangle(mid + 3, Math.Max(0, (height - 14) / 2), 10, 14);
			Orientation = stacked ? LinkOrientation.HORIZONTAL : LinkOrientation.VERTICAL;
			bounds = stacked ? Transpose(box) : box;
			LeftSide = stacked ? Transpose(leftSide) : leftSide;
			RigthSide = stacked ? Transpose(rightSide) : rightSide;
			CenterSide = stacked ? Transpose(center) : center;
			FunctionSide = stacked ? Transpose(function) : function;
			OnPropertyChanged("Location");
			OnPropertyChanged("Size");
			OnPropertyChanged("Position");
		}

		private static Point Center(Rectangle r)
		{
			return new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
		}

		private static Rectangle Transpose(Rectangle r)
		{
			return new Rectangle(r.Y, r.X, r.Height, r.Width);
		}
		#endregion

		#region XML
		/// <summary>
		/// The target is kept as its place among the subplan's tasks.
		/// </summary>
		public override void SaveTo(XmlElement node)
		{
			base.SaveTo(node);
			if (toTask != null && toTask.Parent != null)
				node.SetAttribute("ToTask", toTask.Parent.AllowedItems.IndexOf(toTask).ToString());
		}

		public override void LoadFrom(XmlElement node, ref int skipped)
		{
			base.LoadFrom(node, ref skipped);
			int index;
			pendingToTask = int.TryParse(node.GetAttribute("ToTask"), out index) ? index : -1;
		}

		/// <summary>
		/// Finds the target once every task of the subplan is loaded.
		/// </summary>
		internal void ResolveToTask()
		{
			Element subplan = FromTask == null ? null : FromTask.Parent;
			if (subplan != null && pendingToTask >= 0 && pendingToTask < subplan.AllowedItems.Count)
				ToTask = (CorePlanTask)subplan.AllowedItems[pendingToTask];
			pendingToTask = -1;
		}
		#endregion
	}
}
