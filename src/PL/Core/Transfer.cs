using System;
using System.Xml;
using Quest.MaintenancePlan.PL.Utils;
using Quest.MaintenancePlan.PL.Utils.Exceptions;

namespace Quest.MaintenancePlan.PL.Core
{
	/// <summary>
	/// What a transfer carries.
	/// </summary>
	public enum TransferID
	{
		TransferPlan,
		TransferSubplan,
	}

	/// <summary>
	/// An object that can be copied to a transfer and take one back.
	/// </summary>
	public interface ITransfer
	{
		Transfer Copy();

		void Paste(Transfer transfer);

		/// <summary>
		/// False when the last paste of this transfer could not take everything it held.
		/// </summary>
		bool CanPaste(Transfer transfer);
	}

	/// <summary>
	/// A plan or a subplan in its XML form, for the clipboard and for .mpp/.mps files.
	/// </summary>
	[Serializable]
	public class Transfer
	{
		private string xml;

		public Transfer(TransferID transferID)
		{
			TransferID = transferID;
		}

		public TransferID TransferID { get; private set; }

		/// <summary>
		/// The clipboard format of this transfer.
		/// </summary>
		public string ID
		{
			get { return ClipboardDataID(TransferID); }
		}

		/// <summary>
		/// Elements of types this program lacks, skipped by the last paste.
		/// </summary>
		public int Skipped { get; internal set; }

		public static string ClipboardDataID(TransferID transferID)
		{
			return typeof(Transfer).FullName + "." + transferID;
		}

		internal static Transfer From(TransferID transferID, Element element)
		{
			Transfer transfer = new Transfer(transferID);
			XmlDocument document = XmlHelper.CreateXmlDocument();
			element.SaveTo(XmlHelper.AppendElement(document, transferID.ToString()));
			transfer.xml = document.OuterXml;
			return transfer;
		}

		/// <summary>
		/// Reads the transfer into an element.
		/// </summary>
		internal void PasteTo(TransferID expected, Element element)
		{
			if (TransferID != expected || xml == null)
				throw new MaintenancePlanException("The data is not a " + (expected == TransferID.TransferPlan ? "plan" : "subplan") + ".");
			int skipped = 0;
			element.LoadFrom(SaveAs().DocumentElement, ref skipped);
			Skipped = skipped;
		}

		public XmlDocument SaveAs()
		{
			XmlDocument document = XmlHelper.CreateXmlDocument();
			if (xml != null)
				document.LoadXml(xml);
			return document;
		}

		public void LoadFrom(XmlDocument document)
		{
			if (document.DocumentElement == null || document.DocumentElement.Name != TransferID.ToString())
				throw new MaintenancePlanException("The file does not hold a " + (TransferID == TransferID.TransferPlan ? "plan" : "subplan") + ".");
			xml = document.OuterXml;
		}
	}
}
