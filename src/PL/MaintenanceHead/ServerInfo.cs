using System;
using System.Collections;
using System.Configuration;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace Quest.MaintenancePlan.PL.MaintenanceHead
{
	/// <summary>
	/// A host that may run database servers, with the address its server browser answers on.
	/// This machine's address is the App.config setting ServerBrowserAddress.
	/// </summary>
	public class ServerInfo
	{
		#region DomainType

		public enum DomainType
		{
			All
		}

		#endregion

		public ServerInfo(string name, IPAddress address)
		{
			Name = name;
			IPAddress = address;
		}

		public string Name { get; }

		public IPAddress IPAddress { get; }

		/// <summary>
		/// The hosts of the network that may run servers: this machine.
		/// </summary>
		public static ArrayList FindServers()
		{
			return new ArrayList { new ServerInfo(Environment.MachineName, LocalAddress) };
		}

		/// <summary>
		/// The host of that name: this machine, named by its machine name, under any of its names;
		/// else the name's first IPv4 address. Null where the name can't be resolved.
		/// </summary>
		public static ServerInfo GetServerInfo(string serverName)
		{
			string host = serverName.Split('\\')[0];
			if (host == "." || host == "(local)" || string.Equals(host, "localhost", StringComparison.OrdinalIgnoreCase)
				|| string.Equals(host, Environment.MachineName, StringComparison.OrdinalIgnoreCase))
			{
				return new ServerInfo(Environment.MachineName, LocalAddress);
			}
			try
			{
				foreach (IPAddress address in Dns.GetHostAddresses(host))
				{
					if (address.AddressFamily == AddressFamily.InterNetwork)
					{
						return new ServerInfo(host, address);
					}
				}
			}
			catch (SocketException)
			{
			}
			return null;
		}

		/// <summary>
		/// This machine's domain, or its workgroup where it belongs to no domain.
		/// </summary>
		public static string[] FindDomains(DomainType type)
		{
			string domain = IPGlobalProperties.GetIPGlobalProperties().DomainName;
			if (string.IsNullOrEmpty(domain) || domain == "(none)")
			{
				domain = Environment.UserDomainName;
			}
			return new[] { domain };
		}

		private static IPAddress LocalAddress
		{
			get { return IPAddress.Parse(ConfigurationManager.AppSettings["ServerBrowserAddress"]); }
		}
	}
}
