// Stands in for SQL Server's browser service: answers the server-browser protocol over UDP on
// the address and port of the App.config settings ServerBrowserAddress and ServerBrowserPort,
// naming this machine's one default instance and the stand-in's version.
using System;
using System.Configuration;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Stubs.SqlServer
{
	internal static class ServerBrowserResponder
	{
		private static UdpClient listener;

		/// <summary>
		/// Starts answering once per process; where the port is taken, whoever holds it answers.
		/// </summary>
		public static void Start()
		{
			lock (typeof(ServerBrowserResponder))
			{
				if (listener != null) return;
				try
				{
					listener = new UdpClient(new IPEndPoint(IPAddress.Parse(ConfigurationManager.AppSettings["ServerBrowserAddress"]),
						int.Parse(ConfigurationManager.AppSettings["ServerBrowserPort"])));
				}
				catch (SocketException)
				{
					return;
				}
				new Thread(Answer) { IsBackground = true, Name = "Server browser stand-in" }.Start();
			}
		}

		/// <summary>
		/// A request whose first byte is 2 (any instance) or 3 (this host's instances) gets 5,
		/// the length as two bytes (low first), and the instance records.
		/// </summary>
		private static void Answer()
		{
			while (true)
			{
				var from = new IPEndPoint(IPAddress.Any, 0);
				byte[] request = listener.Receive(ref from);
				if (request.Length == 0 || (request[0] != 2 && request[0] != 3)) continue;
				byte[] records = Encoding.ASCII.GetBytes("ServerName;" + Environment.MachineName + ";InstanceName;MSSQLSERVER;IsClustered;No;Version;"
					+ ServerCatalog.Property("ProductVersion") + ";tcp;1433;;");
				var reply = new byte[records.Length + 3];
				reply[0] = 5;
				reply[1] = (byte)(records.Length & 0xFF);
				reply[2] = (byte)(records.Length >> 8);
				records.CopyTo(reply, 3);
				listener.Send(reply, reply.Length, from);
			}
		}
	}
}
