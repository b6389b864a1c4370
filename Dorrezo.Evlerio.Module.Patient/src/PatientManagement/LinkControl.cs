/*
 * Shows a patient's links as rows in a flow panel and keeps them in the _Links list, which every
 * method reads or changes. AddEntry, Clear, DeleteClick and EditClick rebuild the rows through
 * RefreshView from that list. Each row's label, link label and buttons carry their PatientLink in
 * Tag, so the click handlers find the link from the sender alone. Listeners learn of deletes and
 * dialog edits through LinkModified. LinkModEventArgs carries the kind of change and the link
 * affected.
 */
using System;
using Dorrezo.Evlerio.Beo.PatientManagement.Links;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Module.Patient.PatientManagement.Library;
using Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.UI;

namespace Dorrezo.Evlerio.Module.Patient.PatientManagement
{
	[ToolboxItem(false)]
	public partial class LinkControl : UserControl
	{
		private const int _TypeLabelWidth = 125;
		private const int _CaptionLabelWidth = 140;
		private const int _ButtonHeight = 20;
		private const int _ButtonWidth = 20;

		#region delegates

		/// <summary>
		/// Raised for deletions (RemoveEntry) and for edits confirmed in the dialog, not for
		/// AddEntry or Clear.
		/// </summary>
		public delegate void LinkModifiedDelegate(LinkModEventArgs args);
		public event LinkModifiedDelegate LinkModified;

		#endregion

		#region data members

		private List<PatientLink> _Links = new List<PatientLink>();
		
		#endregion

		#region properties

		/// <summary>
		/// Returns the live list, so changes made through it show up only at the next RefreshView.
		/// </summary>
		public List<PatientLink> Links
		{
			get { return _Links; }
		}

		#endregion

		#region constructors

		public LinkControl()
		{
			this.InitializeComponent();
		}

		#endregion

		#region methods

		/// <summary>
		/// Adds the link, even if already present, and redraws at once without raising
		/// LinkModified.
		/// </summary>
		public void AddEntry(PatientLink link)
		{
			if (link == null) throw new ArgumentNullException("link");
			_Links.Add(link);
			RefreshView();
		}

		/// <summary>
		/// Raises LinkDeleted only when the link was in the list; Remove drops just the first
		/// match. The rows are not redrawn here, so callers must call RefreshView.
		/// </summary>
		public void RemoveEntry(PatientLink link)
		{
			if (link == null) throw new ArgumentNullException("link");

			if (_Links.Contains(link))
			{
				_Links.Remove(link);
				if (LinkModified != null)
				{
					LinkModified(new LinkModEventArgs(LinkModTypes.LinkDeleted, link));
				}
			}
		}

		public void Clear()
		{
			_Links.Clear();
			RefreshView();
		}

		/// <summary>
		/// Throws away all existing rows and builds one row per link, in list order.
		/// </summary>
		private void RefreshView()
		{
			// Runs backwards so the index stays valid for each control; Clear then detaches them
			// from the panel.
			for (int i = _buttonFP.Controls.Count - 1; i >= 0; i--)
			{
				ContactsControl.DisposeRow(_buttonFP.Controls[i]);
			}
			_buttonFP.Controls.Clear();

			foreach (PatientLink link in _Links)
			{
				Panel p = new Panel();
				p.AutoSize = true;
				p.Margin = new Padding(0);

				Label l = new Label();
				l.AutoEllipsis = true;
				l.Width = _TypeLabelWidth;
				l.Text = Tools.GetLinkTypeString(link.LinkType);
				l.Tag = link;
				l.Font = new Font(l.Font.FontFamily, l.Font.Size, FontStyle.Bold);

				LinkLabel ll = new LinkLabel();
				ll.AutoEllipsis = true;
				ll.Width = _CaptionLabelWidth;
				ll.Tag = link;
				ll.Text = link.LinkValue;
				ll.LinkClicked += new LinkLabelLinkClickedEventHandler(Link_Click);
				// 128 places the value just right of the 125-pixel type label.
				ll.Location = new Point(128, 1);

				p.Controls.Add(ll);

                // editar
				Button ebtnEdit = new Button();
				ebtnEdit.Height = _ButtonHeight;
				ebtnEdit.Width = _ButtonWidth;
				ebtnEdit.Tag = link;
				ebtnEdit.Image = Dorrezo.Evlerio.Module.Patient.IR.bearbeiten;   
   				ebtnEdit.Click += new EventHandler(EditClick);

				Button btnDel = new Button();
				btnDel.Height = _ButtonHeight;
				btnDel.Width = _ButtonWidth;
                // loeschen
				btnDel.Click += new EventHandler(DeleteClick);
				btnDel.Tag = link;
				btnDel.Image = Dorrezo.Evlerio.Module.Patient.IR.loeschen;

				l.Location = new Point(0, 1);
				// Edit sits at 271, past the value label's end at 128 + 140 = 268; delete sits at
				// 296, past the 20-pixel edit button.
				ebtnEdit.Location = new Point(271, 0);
				btnDel.Location = new Point(296, 0);

				p.Controls.Add(l);
				p.Controls.Add(ebtnEdit);
				p.Controls.Add(btnDel);

				_buttonFP.Controls.Add(p);
			}
		}

		#endregion

		#region event handlers

		private void EditClick(object sender, EventArgs e)
		{
			Control ctl = (Control)sender;
			PatientLink link = ctl.Tag as PatientLink;
			if (link != null)
			{
				// Offers only the link's current type, so the dialog cannot change it.
				List<LinkTypes> limitedTypeList = new List<LinkTypes>();
				limitedTypeList.Add(link.LinkType);

				using (LinkDialog ld = new LinkDialog(link, link.PatientID, limitedTypeList))
				{
					if (ld.ShowDialog(AppRuntime.MainWindow).Equals(DialogResult.OK))
					{
						if (LinkModified != null) LinkModified(new LinkModEventArgs(LinkModTypes.LinkChanged, link));
					}
				}
				// Redraws whether the dialog was confirmed or cancelled.
				RefreshView();
			}
		}

		/// <summary>
		/// Asks for confirmation; on No nothing changes.
		/// </summary>
		private void DeleteClick(object sender, EventArgs e)
		{
            // Popup asking for confirmation before deleting
            if (MessageDialog.YesNo(this, StringResources.SR.AdditionalPatientDataView_DeleteItemYesNo) == DialogResult.Yes)
            {
                Control ctl = (Control)sender;
                PatientLink link = ctl.Tag as PatientLink;
                if (link != null)
                {
                    // RemoveEntry raises LinkDeleted but does not redraw, hence the RefreshView
                    // after it.
                    RemoveEntry(link);
                    RefreshView();
                }
            }
		}

        private void Link_Click(object sender, EventArgs e)
        {
            LinkLabel linkLabel = sender as LinkLabel;

            if (linkLabel != null)
            {
                try
                {
                    // Passes the link label's Text (the full LinkValue) to the shell; any failure
                    // shows the invalid-link message.
                    System.Diagnostics.Process.Start(linkLabel.Text);
                }
                catch (Exception)
                {
                    MessageDialog.ShowError(AppRuntime.MainWindow, Dialogs.SR.LinkControl_InvalidLink);
                }
            }
        }

		#endregion
    }

	/// <summary>
	/// Both properties are settable, so a handler can change what later handlers of the same event
	/// see.
	/// </summary>
	public class LinkModEventArgs
	{
		private LinkModTypes _ModType;
		private PatientLink _ModifiedLink;

		public LinkModTypes ModType
		{
			get { return _ModType; }
			set { _ModType = value; }
		}

		public PatientLink ModifiedLink
		{
			get { return _ModifiedLink; }
			set { _ModifiedLink = value; }
		}

		public LinkModEventArgs(LinkModTypes modType, PatientLink modifiedLink)
		{
			_ModifiedLink = modifiedLink;
			_ModType = modType;
		}
	}
}
