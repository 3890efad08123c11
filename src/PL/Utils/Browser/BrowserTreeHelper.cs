using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Quest.MaintenancePlan.PL.MaintenanceHead;

namespace Quest.MaintenancePlan.PL.Utils.Browser
{
	/// <summary>
	/// The kinds of node the folder browser shows: a network host, a server, a file system's
	/// root, a folder and a file.
	/// </summary>
	public enum BrowserNodeType
	{
		Root,
		Server,
		File,
		Folder,
		SimpleFile,
	}

	/// <summary>
	/// A node of the folder browser: the text shown, its part of the path (a folder's ends with
	/// the separator) and the helper that lists its children.
	/// </summary>
	public class BrowserNode
	{
		public BrowserNode(string text, BrowserNodeType type, IBrowserHelper owner, string path)
		{
			Text = text;
			Type = type;
			Owner = owner;
			Path = path;
		}

		public string Text { get; private set; }

		public BrowserNodeType Type { get; private set; }

		public IBrowserHelper Owner { get; private set; }

		public string Path { get; private set; }
	}

	/// <summary>
	/// A source of nodes for the folder browser; paths are the nodes' parts joined.
	/// </summary>
	public interface IBrowserHelper
	{
		/// <summary>
		/// The file masks shown, separated by '|' ("*.mpp"); empty shows every file.
		/// </summary>
		string Mask { get; set; }

		bool IsNetwork { get; }

		IEnumerable<BrowserNode> GetRoots();

		IEnumerable<BrowserNode> GetChildNodes(string path);

		/// <summary>
		/// Creates a folder of that name at the path, which ends with it.
		/// </summary>
		BrowserNode Create(string path, string name);

		BrowserNode Rename(string path, string newName);

		bool Delete(string path);
	}

	/// <summary>
	/// Base of the browser's helpers: nodes can't be created, renamed or deleted unless the
	/// helper says how.
	/// </summary>
	public abstract class BrowserTreeHelper : IBrowserHelper
	{
		public string Mask { get; set; }

		public virtual bool IsNetwork
		{
			get { return false; }
		}

		public abstract IEnumerable<BrowserNode> GetRoots();

		public abstract IEnumerable<BrowserNode> GetChildNodes(string path);

		public virtual BrowserNode Create(string path, string name)
		{
			throw new NotSupportedException();
		}

		public virtual BrowserNode Rename(string path, string newName)
		{
			throw new NotSupportedException();
		}

		public virtual bool Delete(string path)
		{
			throw new NotSupportedException();
		}
	}

	/// <summary>
	/// This machine's file system: its roots, folders and the files the mask lets through.
	/// </summary>
	public class FileSystemBrowserHelper : BrowserTreeHelper
	{
		private static readonly string Separator = Path.DirectorySeparatorChar.ToString();

		public override IEnumerable<BrowserNode> GetRoots()
		{
			string[] roots = Path.DirectorySeparatorChar == '\\' ? Directory.GetLogicalDrives() : new[] { Separator };
			return roots.Select(r => new BrowserNode(r, BrowserNodeType.File, this, r)).ToArray();
		}

		public override IEnumerable<BrowserNode> GetChildNodes(string path)
		{
			var nodes = new DirectoryInfo(path).GetDirectories().OrderBy(d => d.Name)
				.Select(d => new BrowserNode(d.Name, BrowserNodeType.Folder, this, d.Name + Separator)).ToList();
			string[] masks = (Mask ?? string.Empty).Split(new[] { '|', ';' }, StringSplitOptions.RemoveEmptyEntries);
			nodes.AddRange((masks.Length == 0 ? new[] { "*" } : masks).SelectMany(m => Directory.GetFiles(path, m.Trim()))
				.Select(Path.GetFileName).Distinct().OrderBy(f => f).Select(f => new BrowserNode(f, BrowserNodeType.SimpleFile, this, f)));
			return nodes;
		}

		public override BrowserNode Create(string path, string name)
		{
			Directory.CreateDirectory(path);
			return new BrowserNode(name, BrowserNodeType.Folder, this, name + Separator);
		}

		public override BrowserNode Rename(string path, string newName)
		{
			string folder = path.TrimEnd(Path.DirectorySeparatorChar);
			Directory.Move(folder, Path.Combine(Path.GetDirectoryName(folder), newName));
			return new BrowserNode(newName, BrowserNodeType.Folder, this, newName + Separator);
		}

		public override bool Delete(string path)
		{
			Directory.Delete(path);
			return true;
		}
	}

	/// <summary>
	/// A server's file system under the server's node (the server's files are this machine's),
	/// and its backup devices through BackupHelper.
	/// </summary>
	public class SQLBrowserHelper : FileSystemBrowserHelper
	{
		private readonly CoreConnection connection;

		public SQLBrowserHelper(CoreConnection connection)
		{
			this.connection = connection;
			BackupHelper = new BackupDeviceHelper(connection);
		}

		public BrowserTreeHelper BackupHelper { get; private set; }

		public override IEnumerable<BrowserNode> GetRoots()
		{
			return new[] { new BrowserNode(connection.ServerName, BrowserNodeType.Server, this, string.Empty) };
		}

		public override IEnumerable<BrowserNode> GetChildNodes(string path)
		{
			return path.Length == 0 ? base.GetRoots() : base.GetChildNodes(path);
		}

		/// <summary>
		/// Folders are made in the server's roots and folders; the server's node (path "") holds none.
		/// </summary>
		public override BrowserNode Create(string path, string name)
		{
			if (path == name)
				throw new NotSupportedException(Properties.Resources.strCreateFolderInADrive);
			return base.Create(path, name);
		}

		/// <summary>
		/// The server's backup devices, each standing for its physical file.
		/// </summary>
		private class BackupDeviceHelper : BrowserTreeHelper
		{
			private readonly CoreConnection connection;

			public BackupDeviceHelper(CoreConnection connection)
			{
				this.connection = connection;
			}

			public override IEnumerable<BrowserNode> GetRoots()
			{
				return new[] { new BrowserNode("Backup devices", BrowserNodeType.Server, this, string.Empty) };
			}

			public override IEnumerable<BrowserNode> GetChildNodes(string path)
			{
				return connection.QueryHelper.GetBackupDevices().Select(d => new BrowserNode(d.Name, BrowserNodeType.SimpleFile, this, d.PhysicalLocation)).ToArray();
			}

			/// <summary>
			/// Adds a disk backup device of that name, its file in the server's default backup folder.
			/// </summary>
			public override BrowserNode Create(string path, string name)
			{
				string file = (connection.QueryHelper.GetServerProperty("InstanceDefaultBackupPath") ?? string.Empty).TrimEnd('\\') + "\\" + name + ".bak";
				connection.QueryHelper.AddBackupDevice(false, name, file);
				return new BrowserNode(name, BrowserNodeType.SimpleFile, this, file);
			}
		}
	}

	/// <summary>
	/// The hosts of the network that may run servers.
	/// </summary>
	public class NetBrowserHelper : BrowserTreeHelper
	{
		public override bool IsNetwork
		{
			get { return true; }
		}

		public override IEnumerable<BrowserNode> GetRoots()
		{
			return ServerInfo.FindServers().Cast<ServerInfo>().Select(s => new BrowserNode(s.Name, BrowserNodeType.Root, this, s.Name + "\\")).ToArray();
		}

		/// <summary>
		/// A host's shares can't be listed from here: none are shown.
		/// </summary>
		public override IEnumerable<BrowserNode> GetChildNodes(string path)
		{
			return new BrowserNode[0];
		}
	}
}
