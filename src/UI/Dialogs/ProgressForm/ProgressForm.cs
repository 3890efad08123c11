/*
 * Shows a modal dialog while a worker runs, animating dots after the wait message, and then shows
 * the outcome in the same window. ShowProgress stores the worker, starts the 200 ms timer,
 * subscribes to its completion event, calls Execute, shrinks the form to its message-only height
 * and blocks in ShowDialog. MessageTimer_Tick rebuilds the label from WaitMessage on each tick.
 * DoNotifyWorkComplete stops the timer, sets the message and icon, fills the error box on failure
 * and enlarges the form. All heights derive from the designer sizes the constructor records.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Media;
using System.Windows.Forms;
using Quest.MaintenancePlan.Interfaces.Delegates;
using Quest.MaintenancePlan.UI.Components.Alias;
using Quest.MaintenancePlan.PL.Interfaces;

namespace Quest.MaintenancePlan.UI.Dialogs.ProgressForm
{
    public partial class ProgressForm : CoreForm, IExecuteUI
    {
        private readonly int origHeigh;
        private readonly int origExtendHeigh;
        private readonly int origBtnHeigh;
        private int progressDot;
        private string message = string.Empty;
        private int countDot = 5;
        private INotifyWorker worker;

        public ProgressForm()
        {
            InitializeComponent();
            // Captured right after InitializeComponent, so these are the resource-applied designer
            // sizes that every later height calculation depends on.
            origHeigh = Height;
            origExtendHeigh = pnlExtend.Height;
            origBtnHeigh = pnlBtn.Height;
            pbImage.Image = ResourcesUI.process;
        }

        private void setProcessHeigh()
        {
            // Hides both the error panel and the button panel while work runs; for example 300 -
            // 120 - 40 + 5 gives 145.
            Height = origHeigh - origExtendHeigh - origBtnHeigh + 5;

        }
        /// <summary>
        /// Full height minus the error panel, so the close button shows but the error box does not.
        /// </summary>
        private int ProcessStopHeigh
        {
            get { return origHeigh - origExtendHeigh; }
        }
  
        /// <summary>
        /// Full designer height, which also reveals the error box after a failure.
        /// </summary>
        private int ProcessMsgHeigh
        {
            get { return origHeigh; }
        }

        [DefaultValue("")]
        public string Caption
        {
            get { return Text; }
            set { Text = value ?? string.Empty; }
        }

        [DefaultValue("")]
        public string WaitMessage
        {
            get { return message; }
            set
            {
                // A null message becomes empty, and resetting progressDot restarts the animation
                // with no dots.
                message = value??string.Empty;
                progressDot = 0;
                lblMessage.Text = message;
            }
        }

        [DefaultValue(null)]
        public INotifyWorker Worker
        {
            get { return worker; }
        }

        public void ShowProgress(INotifyWorker notifyWorker)
        {
            worker = notifyWorker;
            // With a null worker nothing runs and no dialog appears.
            if (worker != null)
            {
                timerProcess.Enabled = true;
                worker.NotifyWorkComplete += DoNotifyWorkComplete;
                worker.Execute();
                setProcessHeigh();
                ShowDialog();
            }
        }

        /// <summary>
        /// If state is not NotifyWorkCompleteArgs, the timer still stops and the form grows to the
        /// stop height with the message unchanged.
        /// </summary>
        private void DoNotifyWorkComplete(object state)
        {
            bool stopForm = true;
            NotifyWorkCompleteArgs args = state as NotifyWorkCompleteArgs;
            timerProcess.Enabled = false;
            if (args != null)
            {
                lblMessage.Text = args.ResultMessage;
                if (args.Result == WorkCompleteResult.Ok)
                {
                    pbImage.Image = ResourcesUI.ok32;
                    SystemSounds.Exclamation.Play();
                }
                else if (args.Result == WorkCompleteResult.Failed)
                {
                    // Only a failure keeps the error area. A result other than Ok or Failed leaves
                    // the process icon and uses the stop height.
                    stopForm = false;
                    rtxtErrors.Text = args.Exception.Message;
                    pbImage.Image = ResourcesUI.error32;
                    SystemSounds.Hand.Play();
                }
            }
            // Raising MinimumSize above the collapsed height makes the form grow to at least that
            // height.
            this.MinimumSize = new Size(Width,stopForm?ProcessStopHeigh:ProcessMsgHeigh);
        }

        private void MessageTimer_Tick(object sender, EventArgs e)
        {
            // With countDot 5, progressDot cycles through 0 to 5 and back to 0, so one cycle takes
            // six ticks, or 1.2 s at 200 ms.
            if (progressDot < countDot)
            {
                progressDot++;
            }
            else
            {
                progressDot = 0;
            }
            // Padding to the length plus progressDot appends that many dots, e.g. "Working" with 3
            // gives "Working...".
            lblMessage.Text = WaitMessage.PadRight(WaitMessage.Length + progressDot, '.');
        }
    }
} 
