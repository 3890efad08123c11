using System;
using System.Xml;
using Quest.MaintenancePlan.Interfaces;

namespace Quest.MaintenancePlan.PL.Utils.Objects
{
	/// <summary>
	/// A plan saved on a server: its name, the version it was saved in and whether it was made
	/// in the old style on purpose.
	/// </summary>
	public class MaintenanceDescription : IPlan
	{
		internal MaintenanceDescription(string name, Version version, string xml)
		{
			Name = name;
			Version = version;
			XmlDocument document = XmlHelper.CreateXmlDocument();
			document.LoadXml(xml);
			MakeOld = document.DocumentElement.GetAttribute("CreateOldStyle") == bool.TrueString;
		}

		public MaintenanceDescription(MaintenanceDescription self)
		{
			Name = self.Name;
			Version = self.Version;
			MakeOld = self.MakeOld;
		}

		public string Name { get; private set; }

		public Version Version { get; private set; }

		/// <summary>
		/// True for a plan made in the old style, which stays in that form.
		/// </summary>
		public bool MakeOld { get; private set; }
	}
}
