using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using Jalnelix.Support.Base;
using Jalnelix.Support.Logging.Jira;
using System.ComponentModel;

namespace Jalnelix.Support.Logging
{
	#region TicketClientType
	public enum TicketClientType
	{
		TextLog,
		Jira
	}
	#endregion

	#region Logging
	public class Logging
	{
        #region Public Properties

        #region LastTicketCreated
        public ITicket LastTicketCreated { get; set; }
        #endregion

        #endregion

        #region Private Attributes

        private TicketClientType _ticketClientType;
		private ITicketClient _ticketClient;
        private string _ticketProjectName;
        private Bitmap _screenShot = null;

        #endregion

        private BackgroundWorker _bw = new BackgroundWorker();


		#region Constructor
		public Logging(TicketClientType ticketClientType, string ticketProjectName)
		{
			_ticketClientType = ticketClientType;
            _ticketProjectName = ticketProjectName;

			switch (_ticketClientType)
			{
				case TicketClientType.Jira:
					_ticketClient = new JiraClient();
					break;

				default:
					// Only Jira has a client; TextLog, though declared, throws here.
					throw new NotSupportedException(ticketClientType.ToString() + " not yet supported as ticket client");
			}
		}
		#endregion

		#region Public Methods

		#region RaiseTicket
		public ITicket RaiseTicket(ITicket issue)
		{
            // The project key is always overwritten with the one given to the constructor, so a
            // caller's value is never used.
            issue.ProjectKey = _ticketProjectName;

            return 
                _ticketClient.CreateTicket(issue);
		}
		#endregion

        #region AttachImage
        public void AttachImage(ITicket issue, Bitmap image, string attachmentFilePrefix)
        {
            _ticketClient.AttachImageToIssue(issue, image, attachmentFilePrefix);
        }
        #endregion
		
		#region ReportException
		public void ReportException(LoggingBaseException exception)
		{
            // The screenshot is taken before the confirmation dialog opens, so it shows the main
            // window and not the dialog itself. A screenshot left by a cancelled report is released.
            if (_screenShot != null) _screenShot.Dispose();
            _screenShot = GetAppScreenShot();
            LastTicketCreated = null;
            
            // The pattern writes back only what it matched, so the version string comes out
            // unchanged.
            exception.AffectedVersion = System.Text.RegularExpressions.Regex.Replace(exception.AffectedVersion, @"([0-9]+\.[0-9]+\.[0-9]+)", "$1", System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline);

            ExceptionForm frmException = new ExceptionForm();
            frmException.AppName        = exception.ApplicationName;
            frmException.MessageContent = exception.FullDescription;
            // Application.OpenForms[0] is taken as the main window here and in the screenshot and
            // message box, so at least one form must be open or this throws.
            DialogResult diagResult     = frmException.ShowDialog(Application.OpenForms[0]);

            if (diagResult == DialogResult.OK)
            {
                //Now we are going to start our background worker, just in case its takes time and we don;t want to froze the main app.
                _bw.DoWork -= new DoWorkEventHandler(bw_DoWork);
                _bw.DoWork += new DoWorkEventHandler(bw_DoWork);
                _bw.WorkerSupportsCancellation = true;
                // RunWorkerAsync throws if the worker is still busy from an earlier report, so the
                // previous loop must have seen CancellationPending and returned.
                _bw.RunWorkerAsync();
                
                // The ticket is created on the calling thread while the worker loop keeps the busy
                // dialog shown; the finally block always ends that loop, even when creating the
                // ticket throws.
                try
                {
                    LastTicketCreated = 
                        CreateTicket(exception);
                }
                finally
                {
                    //Canceling the background worker.
                    _bw.CancelAsync();
                }

                //This has to be done at the end as to avoid the "aborted thread" message to come because we ain't done.
                MessageBox.Show(Application.OpenForms[0],"Thank you for reporting the error.", "Error Details Sent", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }                        
		}
		#endregion

		#endregion

        #region Private Methods

        #region bw_DoWork
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            //First we initialize our busy dialog.
            BusyDialog bDlg = new BusyDialog("Sending Error Report");
            bDlg.Show();

            //We keep showing it until its done sending the error.
            while (!_bw.CancellationPending)
            {
                Application.DoEvents();
            }
            
            bDlg.Close();
        }
        #endregion

        #region CreateTicket
        private ITicket CreateTicket(LoggingBaseException exception)
        {
            exception.ProjectKey = _ticketProjectName;
            ITicket issue = 
                _ticketClient.ReportException(exception);

            // Attach a Screenshot to the created ticket
            if (_screenShot != null)
            {
                _ticketClient.AttachImageToIssue(issue, _screenShot, exception.AttachmentPrefix);
                // Clearing the field stops the same image from being attached to a later ticket.
                _screenShot.Dispose();
                _screenShot = null;
            }

            return issue;
        }
        #endregion

        #region GetAppScreenShot
        private Bitmap GetAppScreenShot()
        {
            Form frAppForm =
                Application.OpenForms[0];

            // The bitmap has the form's outer size, including border and title bar, and copies
            // whatever is on screen at those bounds, including any window covering them.
            Bitmap bitmap = new Bitmap(frAppForm.Width, frAppForm.Height);
            using (Graphics g = Graphics.FromImage(bitmap))
                g.CopyFromScreen(frAppForm.Bounds.Left, frAppForm.Bounds.Top, 0, 0,
                    new Size(frAppForm.Bounds.Width, frAppForm.Bounds.Height), CopyPixelOperation.SourceCopy);

            return bitmap;
        }
        #endregion

        #endregion
	}
	#endregion
}
