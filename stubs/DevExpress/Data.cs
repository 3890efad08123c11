// Stand-in for DevExpress.Data (DevExpress WinForms): the unbound column type.
namespace DevExpress.Data
{
	public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}
