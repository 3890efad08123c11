/*
 * Discovers SQL Server instances by sending a one-byte UDP request to each host's browser port,
 * read from the ServerBrowserPort setting, and parsing the text reply. Each Start overload first
 * calls Stop, then fills m_serverInfos keyed by lowercase host name, opens one UDP socket on an
 * ephemeral port and calls start for each host. start posts an asynchronous receive and sends the
 * request. onReceive parses the reply, raises InstanceFound for each instance and InstanceNotFound
 * when the default instance is absent, then removes that host. The repeat timer, used by two of
 * the overloads, therefore re-queries only hosts that haven't answered yet. m_serverInfos and
 * m_socket are shared under lock(this), and Stop sets the table to null so callbacks that arrive
 * late skip parsing.
 */
using System;
using System.Collections;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Timers;

using Quest.MaintenancePlan.PL.MaintenanceHead;

namespace Quest.MaintenancePlan.UI.Components.Objects
{
    #region class SqlBrowsing

    /// <summary>
    ///   Own Impementation of SQL Server Instance Enumeration
    /// </summary>
    public class SqlInstancesEnumerator
    {
        #region Private members

        private const int c_bufsize = 512;
        private const string c_mainInstanceName = "MSSQLSERVER";
        /// <summary>
        /// Read when the type is initialized; a missing or non-numeric setting makes the type
        /// initializer throw, and the type then cannot be used at all.
        /// </summary>
        private static readonly int c_port = int.Parse(System.Configuration.ConfigurationManager.AppSettings["ServerBrowserPort"]);
        /// <summary>
        /// Milliseconds between re-query passes.
        /// </summary>
        private const double c_repeatInterval = 1000;

        private System.Timers.Timer m_repeatTimer;
        /// <summary>
        /// Holds the hosts still waiting for a reply, keyed by lowercase name; a null table means
        /// enumeration is stopped.
        /// </summary>
        private Hashtable m_serverInfos;
        private Socket m_socket;

        #endregion
        #region Events

        /// <summary>
        /// The On* methods below raise these synchronously on the calling thread, which can be a
        /// socket callback or timer thread rather than the UI thread.
        /// </summary>
        private event EnumErrorEventHandler e_enumError;
        private event InstanceEnumEventHandler e_instanceFound;
        private event InstanceEnumEventHandler e_instanceNotFound;
        
        public event EnumErrorEventHandler EnumError
        {
            add { e_enumError += value; }
            remove { e_enumError -= value; }
        }
        
        public event InstanceEnumEventHandler InstanceFound
        {
            add { e_instanceFound += value; }
            remove { e_instanceFound -= value; }
        }
        
        public event InstanceEnumEventHandler InstanceNotFound
        {
            add { e_instanceNotFound += value; }
            remove { e_instanceNotFound -= value; }
        }
        
        #endregion
        #region Private methods

        /// <summary>
        /// Runs on a thread-pool thread, re-sends to every host still in the table, then restarts
        /// the timer because AutoReset is false. After Stop, the null table makes the loop throw
        /// into the empty catch, so the timer is not restarted.
        /// </summary>
        private void m_repeatTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                lock (this)
                {
                    foreach (ServerInfo info in m_serverInfos.Values) start(info);
                    m_repeatTimer.Start();
                }
            }
            catch { }
        }

        protected virtual void OnEnumError(EnumErrorEventArgs e)
        {
            if (e_enumError != null) e_enumError(this, e);
        }

        protected virtual void OnInstanceFound(InstanceEnumEventArgs e)
        {
            if (e_instanceFound != null) e_instanceFound(this, e);
        }

        protected virtual void OnInstanceNotFound(InstanceEnumEventArgs e)
        {
            if (e_instanceNotFound != null) e_instanceNotFound(this, e);
        }

        /// <summary>
        /// The async state is the buffer that start passed in. A reply is matched to its host by
        /// the ServerName inside the text, not by which request posted the receive, because every
        /// receive on the shared socket accepts data from any sender.
        /// </summary>
        private void onReceive(IAsyncResult ar)
        {
            try
            {
                lock (this)
                {
                    if (m_serverInfos != null)
                        try
                        {
                            byte[] data = (byte[])ar.AsyncState;

                            // The first three bytes are skipped, and the text runs up to the first
                            // zero after them; for example, a zero at index 40 gives 37
                            // characters. If the zero sits right at index 3 nothing is parsed, and
                            // the host stays queued for the next pass.
                            int sc = Array.IndexOf(data, (byte)0, 3);

                            bool isMainInstanceExists = false;


                            if (sc > 3)
                            {
                                string responseString = Encoding.ASCII.GetString(data, 3, sc - 3);
                                int offset = 0;

                                ServerInfo info = null;

                                do
                                {
                                    // Records are separated by ";;", and each record alternates
                                    // key;value. For example
                                    // "ServerName;H1;InstanceName;A;tcp;5000;;ServerName;H1;InstanceName;B;;"
                                    // yields instances A and B. Unknown keys are ignored, and
                                    // matching is case-insensitive.
                                    int end = responseString.IndexOf(";;", offset);
                                    if (end < 0) end = responseString.Length;

                                    string[] parts = responseString.Substring(offset, end - offset).Split(';');

                                    string serverName = string.Empty;
                                    string instanceName = string.Empty;
                                    string instanceVersion = string.Empty;
                                    string instanceTcpPort = string.Empty;
                                    bool isKey = true;
                                    string key = string.Empty;

                                    foreach (string part in parts)
                                    {
                                        if (isKey)
                                        {
                                            key = part;
                                            isKey = false;
                                        }
                                        else
                                        {
                                            switch (key.ToLower())
                                            {
                                                case ("servername"):
                                                    serverName = part;
                                                    break;
                                                case ("instancename"):
                                                    instanceName = part;
                                                    break;
                                                case ("version"):
                                                    instanceVersion = part;
                                                    break;
                                                case ("tcp"):
                                                    instanceTcpPort = part;
                                                    break;
                                            }
                                            key = string.Empty;
                                            isKey = true;
                                        }
                                    }

                                    // The host is looked up only from the first record that
                                    // carries a server name, and later records reuse it. A name
                                    // that isn't in the table leaves info null, so no event is
                                    // raised and nothing is removed.
                                    if (serverName != string.Empty && info == null) info = (ServerInfo)m_serverInfos[serverName.ToLower()];

                                    // The default instance is reported with an empty instance name
                                    // and all others by their name. Handler exceptions are
                                    // swallowed so the remaining records are still processed.
                                    if (info != null && instanceName != string.Empty)
                                        if (instanceName.ToUpper() == c_mainInstanceName.ToUpper())
                                        {
                                            isMainInstanceExists = true;
                                            try
                                            {
                                                OnInstanceFound(
                                                    new InstanceEnumEventArgs(info, string.Empty, instanceVersion, instanceTcpPort));
                                            }
                                            catch { }
                                        }
                                        else
                                            try
                                            {
                                                OnInstanceFound(new InstanceEnumEventArgs(info, instanceName, instanceVersion, instanceTcpPort));
                                            }
                                            catch { }

                                    // Skips the two-character separator; when the text ends with
                                    // ";;", offset reaches Length and the loop stops.
                                    offset = end + 2;
                                } while (offset < responseString.Length);

                                // A host without the default instance gets InstanceNotFound naming
                                // it on the browser port. Removing the host stops further queries to it.
                                if (info != null)
                                {
                                    if (!isMainInstanceExists)
                                        OnInstanceNotFound(new InstanceEnumEventArgs(info, c_mainInstanceName, string.Empty, c_port.ToString()));
                                    m_serverInfos.Remove(info.Name.ToLower());
                                }
                            }
                        }
                        catch (Exception x) 
                        { 
                            // A parse failure is reported, but the host stays in the table, so the
                            // timer queries it again.
                            OnEnumError(new EnumErrorEventArgs(x.Message)); 
                        }
                }
            }
            catch { }
        }

        /// <summary>
        /// Posts one receive and sends a one-byte request to the host's browser port (the ServerBrowserPort setting). Receive and send
        /// errors are reported separately, so a failed send still leaves the receive posted.
        /// </summary>
        private void start(ServerInfo server)
        {
            try
            {
                lock (this)
                    try
                    {
                        IPAddress avail = server.IPAddress;
                        // BeginReceiveFrom takes this endpoint by ref only to report the sender;
                        // it does not filter incoming data to this host.
                        EndPoint endPoint = new IPEndPoint(server.IPAddress, c_port);
                        // Each request gets its own buffer, passed as the async state, so every
                        // callback parses its own reply.
                        byte[] dataBuffer = new byte[c_bufsize];

                        try
                        {
                            // Receiving at most Length-1 bytes leaves the last byte zero, so
                            // onReceive's search for a terminating zero always finds one.
                            m_socket.BeginReceiveFrom(dataBuffer, 0, dataBuffer.Length - 1, SocketFlags.None,
                                                      ref endPoint, new AsyncCallback(onReceive), dataBuffer);
                        }
                        catch(Exception x) 
                        { 
                            OnEnumError(new EnumErrorEventArgs(x.Message)); 
                        }
                        try
                        {
                            m_socket.SendTo(new byte[] { 2 }, 0, 1, SocketFlags.None, endPoint);
                        }
                        catch (Exception x) 
                        { 
                            OnEnumError(new EnumErrorEventArgs(x.Message)); 
                        }
                    }
                    catch (Exception x) 
                    { 
                        OnEnumError(new EnumErrorEventArgs(x.Message)); 
                    }
            }
            catch { }
        }

        #endregion

        #region Start/Stop

        /// <summary>
        /// Before any reply arrives, each host is announced through InstanceFound with an empty
        /// instance name and the browser port.
        /// </summary>
        public void Start()
        {
            Stop();
            try
            {
                ArrayList list = ServerInfo.FindServers();

                // A null list is reported as an error; an empty list starts no queries, but the
                // timer still runs.
                if (list == null) OnEnumError(new EnumErrorEventArgs("Servers not found."));
                else
                {
                    m_serverInfos = new Hashtable();
                    m_socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                    // Port 0 lets the OS pick a local port, and replies come back to it.
                    m_socket.Bind(new IPEndPoint(IPAddress.Any, 0));

                    foreach (ServerInfo info in list)
                    {
                        OnInstanceFound(new InstanceEnumEventArgs(info, string.Empty, string.Empty, c_port.ToString()));
                        m_serverInfos[info.Name.ToLower()] = info;
                        start(info);
                    }

                    // With AutoReset false, the Elapsed handler restarts the timer itself, giving
                    // one pass per second until Stop, even after every host has answered.
                    m_repeatTimer = new System.Timers.Timer(c_repeatInterval);
                    m_repeatTimer.AutoReset = false;
                    m_repeatTimer.Elapsed += new ElapsedEventHandler(m_repeatTimer_Elapsed);
                    m_repeatTimer.Start();
                }
            }
            catch (Exception x)
            {
                // Any failure tears down the partly built socket and timer before the error is
                // reported.
                Stop();
                OnEnumError(new EnumErrorEventArgs(x.Message));
            }
        }

        /// <summary>
        /// Queries a single host once and creates no repeat timer, so a lost reply is not retried;
        /// no initial InstanceFound is raised.
        /// </summary>
        public void Start(string serverName)
        {
            Stop();
            try
            {
                ServerInfo info = ServerInfo.GetServerInfo(serverName);
                if (info == null) OnEnumError(new EnumErrorEventArgs("Server not found."));
                else
                {
                    m_serverInfos = new Hashtable();
                    m_serverInfos[info.Name.ToLower()] = info;
                    m_socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                    m_socket.Bind(new IPEndPoint(IPAddress.Any, 0));
                    start(info);
                }
            }
            catch (Exception x)
            {
                Stop();
                OnEnumError(new EnumErrorEventArgs(x.Message));
            }
        }

        // ServerInfo collection
        public void Start(ArrayList servers)
        {
            Stop();
            try
            {
                m_serverInfos = new Hashtable();
                m_socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                m_socket.Bind(new IPEndPoint(IPAddress.Any, 0));

                foreach (ServerInfo info in servers)
                {
                    m_serverInfos[info.Name.ToLower()] = info;
                    start(info);
                }

                m_repeatTimer = new System.Timers.Timer(c_repeatInterval);
                m_repeatTimer.AutoReset = false;
                m_repeatTimer.Elapsed += new ElapsedEventHandler(m_repeatTimer_Elapsed);
                m_repeatTimer.Start();

            }
            catch (Exception x)
            {
                Stop();
                OnEnumError(new EnumErrorEventArgs(x.Message));
            }
        }

        /// <summary>
        /// Every Start calls this first, so restarting while running is allowed.
        /// </summary>
        public void Stop()
        {
            try
            {
                // Clearing the table first, under the lock, means receive callbacks completed by
                // closing the socket find null and do nothing.
                lock (this) m_serverInfos = null;
                if (m_socket != null)
                {
                    try
                    {
                        m_socket.Shutdown(SocketShutdown.Both);
                    }
                    catch { }
                    try
                    {
                        m_socket.Close();
                    }
                    catch { }
                    m_socket = null;
                }
                if (m_repeatTimer != null)
                {
                    try
                    {
                        m_repeatTimer.Stop();
                    }
                    catch { }
                    m_repeatTimer = null;
                }
            }
            catch { }
        }

        #endregion
    }

    #endregion
}
