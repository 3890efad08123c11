/*
 * Shows a connection's server name, server version, LiteSpeed engine version and edition in a
 * column of labels. Assigning Conection refills the value labels from the connection's ServerInfo.
 * If reading ServerInfo fails, the error goes to a message box, the server label becomes a link
 * and the other values are cleared. The server and LiteSpeed labels can turn into blue underlined
 * links whose click handlers read ServerInfo again and show its stored error text, so each
 * assignment first resets both to plain black labels.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quest.MaintenancePlan.PL.MaintenanceHead;
using Quest.MaintenancePlan.PL.Utils.Objects;
using Quest.MaintenancePlan.UI.Components.Alias;
using Quest.MaintenancePlan.UI.Components.Primitive;
using Quest.MaintenancePlan.Utils;

namespace Quest.MaintenancePlan.UI.Components
{
	public partial class ConnectionInfo : CoreControl
	{
        #region Constructors

        public ConnectionInfo()
        {
            InitializeComponent();
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Undoes SetLabel. Removing a freshly created delegate for the same method on this control
        /// still detaches the earlier one, because delegates compare by target and method.
        /// </summary>
        private void ResetLabel(Control label, EventHandler eventHandler)
        {
            label.Click -= eventHandler;
            label.ForeColor = Color.Black;
            label.Font = new Font(Font, FontStyle.Regular);
            label.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Turns the label into a link that shows the not-accessible text. The setter resets each
        /// label before calling this, so the click handler is never attached twice.
        /// </summary>
        private void SetLabel(Control label, EventHandler eventHandler)
        {
            label.Click += eventHandler;
            label.Cursor = Cursors.Hand;
            label.ForeColor = Color.Blue;
            label.Font = new Font(Font, FontStyle.Underline);
            label.Text = ResourcesUI.ItIsNotAccessible;
        }
        #endregion

        #region Public Properties
        [DefaultValue((string)null)]
        public CoreConnection Conection
        { 
			get { return connection; }

            set
            {
                connection = value;

                ConnectionServerInfo info;

                try
                {
                    info = connection.ServerInfo;
                }
                catch (Exception ex)
                {
                    info = default(ConnectionServerInfo);

                    MsgBox.ShowError(this, ex.Message);
                }

                ResetLabel(lbServer, new EventHandler(lbServerClick));
                ResetLabel(lbLiteSpeed, new EventHandler(lbLiteSpeedClick));

                if (!object.ReferenceEquals(connection, null) && !object.ReferenceEquals(info, null) && info.IsAccessible)
                {
                    lbServer.Text = connection.ServerName;

                    // Parsing through Version normalises each part, so "9.00.3042.00" becomes
                    // 9.0.3042.0, and with a ServicePackLevel of "SP2" the label reads "9.0.3042
                    // (SP2)".
                    string[] versionInfo = new Version(info.ProductVersion).ToString().Split('.');
                    lbSrvVersion.Text = string.Format("{0}.{1}.{2} ({3})", versionInfo[0], versionInfo[1], versionInfo[2], info.ServicePackLevel);

                    bool isExtendedSupport = info.LiteSpeedDescription.Supported;

                    // Without LiteSpeed support the edition is left blank. The LiteSpeed label
                    // becomes an error link only when exception text exists; otherwise it shows
                    // ResourcesUI.csNA.
                    if (isExtendedSupport == false)
                    {
                        lbLicense.Text = string.Empty;

                        if (string.IsNullOrEmpty(info.LiteSpeedDescription.Exception) == false)
                        {
                            SetLabel(lbLiteSpeed, new EventHandler(lbLiteSpeedClick));
                        }
                        else
                        {
                            lbLiteSpeed.Text = ResourcesUI.csNA;
                        }
                    }
                    else
                    {
                        lbLiteSpeed.Text = info.LiteSpeedDescription.EngineVersion.ToString();
                        lbLicense.Text = info.LiteSpeedDescription.LicenseString;
                    }

                }
                else
                {
                    SetLabel(lbServer, new EventHandler(lbServerClick));

                    lbSrvVersion.Text = string.Empty;
                    lbLiteSpeed.Text = string.Empty;
                    lbLicense.Text = string.Empty;
                }
            } //SET Conection
        }//EOP Conection
        #endregion//Properties
        
        private void lbServerClick(object sender, System.EventArgs e)
        {
            // Reads ServerInfo again at click time rather than using the value the setter read
            // earlier.
            MsgBox.ShowError(this, connection.ServerInfo.ExceptionMsg);
        }

        private void lbLiteSpeedClick(object sender, System.EventArgs e)
        {
            MsgBox.ShowError(this, connection.ServerInfo.LiteSpeedDescription.Exception);
        }
    }
}
