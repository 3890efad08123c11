using System;
using Quest.MaintenancePlan.PL.MaintenanceHead;

namespace Quest.MaintenancePlan.UI.Components.Objects
{
    /// <summary>
    /// Event data for one enumerated server instance with its version and TCP port.
    /// </summary>
    public class InstanceEnumEventArgs : EventArgs
    {
        private string m_instanceName;
        private Quest.MaintenancePlan.PL.MaintenanceHead.ServerInfo m_serverInfo;
        private int m_tcpPort;
        private string m_version;

        internal InstanceEnumEventArgs(Quest.MaintenancePlan.PL.MaintenanceHead.ServerInfo serverInfo, string instanceName, string version, string tcpPort)
        {
            m_serverInfo = serverInfo;
            m_instanceName = instanceName;
            m_version = version;
            // The port stays 0 unless the text parses. Null, empty, non-numeric or out-of-range
            // text is swallowed and leaves 0.
            m_tcpPort = 0;

            if (tcpPort != string.Empty)
            {
                try
                {
                    m_tcpPort = Int32.Parse(tcpPort);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Получить имя экземпляра сервера SQL Server.
        /// Если содержимое пустое, то сервер работает в конфигурации для экземпляра сервера, установленного по умолчанию. 
        /// </summary>
        public string InstanceName
        {
            get { return m_instanceName; }
        }

        public Quest.MaintenancePlan.PL.MaintenanceHead.ServerInfo ServerInfo
        {
            get { return m_serverInfo; }
        }

        /// <summary>
        /// Получить порт TCP, по которому доступен экземпляр. 
        /// </summary>
        public int TcpPort
        {
            get { return m_tcpPort; }
        }

        public string Version
        {
            get { return m_version; }
        }
    }//EOP InstanceEnumEventArgs
}
