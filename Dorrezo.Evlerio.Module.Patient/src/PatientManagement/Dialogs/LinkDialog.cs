using System;
using Dorrezo.Evlerio.Beo.PatientManagement.Links;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Common.DataContainer;

using Dorrezo.Evlerio.Module.Patient.PatientManagement.Library;

namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs
{
    /// <summary>
    /// Dialog zur Verwaltung von Links.
    ///
    /// Dialog is used to edit Links.
    /// </summary>
    /// 
    public partial class LinkDialog : DialogBase
    {
        #region fields


    	/// <summary>
    	/// Null when the dialog was opened to create a link; a new PatientLink is assigned only
    	/// when OK passes validation.
    	/// </summary>
    	private PatientLink _Link;

        private List<LinkTypes> _LinkTypeList;

        private long _PatientID;

        #endregion fields

        #region constructor


        /// <summary>
        /// Initialisiert die Klasse 
        /// 
        /// Class init
        /// 
        /// </summary>
        /// <param name="link">Link zur Bearbeitung Link to edit</param>
        /// <param name="patientID">Pat. ID zum zuordnen der neuen Links to assgnd the new Links</param>
        /// <param name="linkTypeList">Die Linktypen auf die gefiltert werden soll die Liste darf nicht null sein!Link types to the Filter passed as param. list cannot be null</param>
        public LinkDialog(PatientLink link, long patientID, List<LinkTypes> linkTypeList)
        {
    	    _Link = link;
    	    _PatientID = patientID;

            _LinkTypeList = linkTypeList;

    	    InitializeComponent();
    	    InitControls();
        }

        #endregion constructor

        #region methods

		/// <summary>
		/// Der zur Bearbeitung übergebene Link.
		/// 
		/// Link to edit
		/// </summary>
		public PatientLink Link
		{
			get { return _Link; }
			set { _Link = value; }
		}

        public List<LinkTypes> LinkTypeList
        {
            get { return _LinkTypeList; }
            set { _LinkTypeList = value; }
        }

        /// <summary>
    	/// Init controls.
    	/// </summary>
    	private void InitControls()
    	{
    	    List<TextObjectPair<LinkTypes>> linkTextObjectPair = new List<TextObjectPair<LinkTypes>>();

			// Editing keeps the link's own type as the only entry and makes the combo read-only,
			// so the type cannot change when editing.
			if (_Link != null)
			{
                linkTextObjectPair.Add(new TextObjectPair<LinkTypes>(Library.Tools.GetLinkTypeString(_Link.LinkType), _Link.LinkType));

                ApplicationAppearance.SetComboBoxReadOnly(_cbTypes, true, true);
			    _tbLinkValue.Text = _Link.LinkValue;
			}
    	    else
    	    {
    	        _cbTypes.Enabled = true;

                // Requires a non-null _LinkTypeList; foreach throws on null.
                foreach (LinkTypes linkType in _LinkTypeList)
        	    {
                    TextObjectPair<LinkTypes> linkTextPair = new TextObjectPair<LinkTypes>(Library.Tools.GetLinkTypeString(linkType), linkType);
                    
                    linkTextObjectPair.Add(linkTextPair);
        	    }
                if (_cbTypes.Items.Count > 0)
                    _cbTypes.SelectedIndex = 0;
    	    }

            // DataSource is set after the list is complete; DisplayMember and ValueMember name the
            // TextObjectPair properties shown and stored.
            _cbTypes.DataSource = linkTextObjectPair;
            _cbTypes.DisplayMember = "Text";
            _cbTypes.ValueMember = "Tag";
        }

        /// <summary>
        /// Überschreibt OnOkButtonClick.
		/// 
        /// Overrides OnOkButtonClick.
        /// </summary>
		/// <param name="e">CancelEventArgs Instanz</param>
        protected override void OnOkButtonClick(CancelEventArgs e)
        {
	        // The link value box is a mandatory field, so an empty value yields a message here and
	        // keeps the dialog open.
	        string errMessage = this.mandatoryFieldExtender.CreateDefaultErrorMessage();

            if (!string.IsNullOrEmpty(errMessage))
		    {
		        MessageDialog.ShowError(this, errMessage);
                e.Cancel = true;
		    }	
			else
			{
			    // nur neue Link anlegen wenn es neuer ist 
                // neuen anylen
				// create new only if new one

			    if (_Link == null)
			    {
			        // After a cancel, Link stays null for a new link, so callers should read Link
			        // only after OK.
			        _Link = new PatientLink(-1, _PatientID, ((TextObjectPair<LinkTypes>)_cbTypes.SelectedItem).Tag, _tbLinkValue.Text, null, null, null);
			    }
			    else 
			    {
			        // This changes the caller's instance in place; for an existing link the type
			        // written back is the one it already had.
			        _Link.LinkType = ((TextObjectPair<LinkTypes>)_cbTypes.SelectedItem).Tag;
			        _Link.LinkValue = _tbLinkValue.Text;
			    }

				// Called only after Link is filled in, so Link is complete when the dialog closes
				// with OK.
				base.OnOkButtonClick(e);
			}
        }

		/// <summary>
		/// Behandelt den Button Clicked event.
		/// 
		/// Handles button clicked event.
		/// </summary>
		/// <param name="sender">Absender des Ereignisses</param>
		/// <param name="e">EventArgs Instanz</param>
		private void _btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		#endregion methods

    }
}
