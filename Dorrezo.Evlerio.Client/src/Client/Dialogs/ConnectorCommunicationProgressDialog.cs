using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.UI;

namespace Dorrezo.Evlerio.Client.Dialogs
{
	/// <summary>
	/// Shows what is being asked of the TI connector (its description, then each step's
	/// ProgressText) while Start runs in the background; closes when Start has ended.
	/// </summary>
	public class ConnectorCommunicationProgressDialog : LengthyOperationDialogBase
	{
		private readonly Label _ProgressLabel;

		public ConnectorCommunicationProgressDialog(string description)
		{
			Description = description;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(420, 70);
			_ProgressLabel = new Label { Text = description, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
			Controls.Add(_ProgressLabel);
		}

		/// <summary>
		/// The step being run; may be set from the background thread.
		/// </summary>
		public string ProgressText
		{
			get { return _ProgressLabel.Text; }
			set
			{
				if (_ProgressLabel.InvokeRequired)
				{
					_ProgressLabel.Invoke(new LengthyOperationStart(delegate { _ProgressLabel.Text = value; }));
				}
				else
				{
					_ProgressLabel.Text = value;
				}
			}
		}
	}
}
