// Stand-in for DevExpress.Data (DevExpress WinForms): the unbound column type.
namespace DevExpress.Data
{
	public enum UnboundColumnType { Bound, String, Boolean }
}
