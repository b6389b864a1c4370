/*
 * Lets the user choose what a Datenannahmestelle search is about and fills one shared
 * DaSearchAttributes object with the choice. Four radio buttons set the search type, and three
 * drop-downs set the DMP indication, KV area and KT group. OnLoad sets the default type, hands the
 * attributes object to the base class as SearchTag and then fills the drop-downs: the indications
 * from the DmpKbvIdentifier enum and the other two from IDmpService. Every selection handler
 * writes into that same object, so the base class sees the current state through SearchTag. The
 * New button opens a modal edit dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Dorrezo.Evlerio.Win;
using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Services.Dmp.Contract;
using Dorrezo.Evlerio.Services.Dmp.Contract.Dto;
using Dorrezo.Evlerio.Module.Dmp.Datenannahmestelle.EditDialog;
using Dorrezo.Evlerio.Module.Dmp.Datenannahmestelle.DAManagement;

namespace Dorrezo.Evlerio.Module.Dmp.Datenannahmestelle.Search
{
	/// <summary>
	/// Summary description for SimpleInputControl.
	/// </summary>
	[ToolboxItem(false)]
	public class DaSearchSimpleInputControl : SearchSimpleInputControl
	{
		/// <summary>
		/// Cached service; it is read only through the DmpService property, which fills it on first
		/// use.
		/// </summary>
		private IDmpService _DmpService;
		/// <summary>
		/// The single attributes instance that every handler changes and that OnLoad passes to
		/// SearchTag, so SearchTag never has to be assigned again.
		/// </summary>
		private DaSearchAttributes		_DaSearchAttributes = new DaSearchAttributes();

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox _gbSorting;
        private System.Windows.Forms.RadioButton _rbDasName;
        private System.Windows.Forms.RadioButton _rbDmp;
        private System.Windows.Forms.RadioButton _rbKVArea;
        private System.Windows.Forms.RadioButton _rbKTGroup;
        private System.Windows.Forms.Button _NewButton;
        private System.Windows.Forms.Button _EditButton;
        private Label DatenAnnahmeStelleLabel;
        private Label DmpKbvIdetifierLabel;
        private ComboBox DmpKbvIdentifierCB;
        private Label KTLabel;
        private ComboBox KTGroupCB;
        private ComboBox KVAreaCB;
        private Label KVLabel;
        
        
		/// <summary>
		/// Default Constructor
		/// </summary>
		public DaSearchSimpleInputControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			if (!base.DesignMode)
			{
				InitializeControl();
			}
		}

		private void InitializeControl()
		{
		}

		#region _sortingChanged

		/// <summary>
		/// All four radio buttons share this handler, and CheckedChanged fires on both the button
		/// losing the check and the one gaining it. The if-chain reads whichever button is checked
		/// at that moment. If none is checked, SelectedSearch keeps its earlier value.
		/// </summary>
		private void _sortingChanged(object sender, EventArgs e)
		{
			int maxLenght = 200;

			if (_rbDasName.Checked)
			{
				_DaSearchAttributes.SelectedSearch = DaSearchAttributes.SearchType.Datenannahmestelle;
			}
			else if (_rbKVArea.Checked)
			{
				_DaSearchAttributes.SelectedSearch = DaSearchAttributes.SearchType.KV;
			}
			else if (_rbDmp.Checked)
			{
				_DaSearchAttributes.SelectedSearch = DaSearchAttributes.SearchType.DMP;
			}
			else if(_rbKTGroup.Checked)
			{
				_DaSearchAttributes.SelectedSearch = DaSearchAttributes.SearchType.KTGroup;
			}

			// MaxLength is set to 200 characters. Text that is already longer is cut back to it.
			textBoxSimpleSearchInput.MaxLength = maxLenght;
			// Setting MaxLength does not shorten text that is already there, so a 250-character
			// entry is cut to its first 200 characters here.
			if (maxLenght < textBoxSimpleSearchInput.Text.Length)
			{
				textBoxSimpleSearchInput.Text = textBoxSimpleSearchInput.Text.Substring(0, maxLenght);
			}

			SetTextboxFocus();
		}

		#endregion

		private void SetTextboxFocus()
		{
			textBoxSimpleSearchInput.Focus();
			// Focus wird beim Umschalten zwischen den Radios nicht immer gesetzt
			textBoxSimpleSearchInput.Select();
		}

		#region OnLoad

		/// <summary>
		/// The default type matches _rbDasName, which the designer code sets as checked. SearchTag
		/// is assigned before the drop-downs are filled. Filling them raises SelectedIndexChanged,
		/// so the handlers copy the first entry of each list into this already-published object.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			SetTextboxFocus();
			_DaSearchAttributes.SelectedSearch = DaSearchAttributes.SearchType.Datenannahmestelle;
			this.SearchTag = _DaSearchAttributes;

			PopulateDmpKbvIdentifier();
			PopulateKVAreas();
			PopulateKTGroups();

		}

        /// <summary>
        /// Builds a drop-down item for every enum member except None. The items are ordered by enum
        /// member name, not by the localized text that is displayed.
        /// </summary>
        private void PopulateDmpKbvIdentifier()
        {
            List<DmpKbvIdentifierItem> kbvIdentifierItems = new List<DmpKbvIdentifierItem>();

            List<string> indications = new List<string>(Enum.GetNames(typeof(DmpKbvIdentifier)));
            indications.Sort();

            foreach (var indication in indications)
            {
                var identifier = (DmpKbvIdentifier)Enum.Parse(typeof(DmpKbvIdentifier), indication);
                if (identifier != DmpKbvIdentifier.None)
                {

                    string indicationName = DAManagementPresenter.LocalizeIndication(identifier);
                    DmpKbvIdentifierItem indicationItem = new DmpKbvIdentifierItem(identifier, indicationName);
                    kbvIdentifierItems.Add(indicationItem);
                }
            }
            DmpKbvIdentifierCB.DataSource = kbvIdentifierItems;
            // Needs at least one item; SelectedIndex 0 on an empty list throws
            // ArgumentOutOfRangeException.
            DmpKbvIdentifierCB.SelectedIndex = 0;
        }

        private void PopulateKVAreas()
        {
            // Asks the service again on every load. An empty array makes the SelectedIndex
            // assignment below throw.
            DmpKvArea[] DmpAreas = DmpService.GetDmpKvGeltungsbereiche();

            KVAreaCB.DataSource = DmpAreas;
            KVAreaCB.SelectedIndex = 0;
        }

        private void PopulateKTGroups()
        {
            DmpKtGroup[] DmpGroups = DmpService.GetDmpKtGroups();

            KTGroupCB.DataSource = DmpGroups;
            KTGroupCB.SelectedIndex = 0;
        }

        /// <summary>
        /// Shows the edit dialog modally and disposes it when it closes; the search attributes are
        /// not touched.
        /// </summary>
        private void NewButtonClick(object sender, EventArgs e)
        {
            // Create new datenannahmestelle
            using (DatenannahmestelleEditDialog diag = new DatenannahmestelleEditDialog(new DatenannahmestelleEditPresenter(DmpService, null)))
            {
                diag.ShowDialog();
            }
            
        }

		#endregion

		
        /// <summary>
        /// Resolves IDmpService from ServiceManager the first time it is needed and reuses that
        /// instance afterwards.
        /// </summary>
        private IDmpService DmpService
        {
            get
            {
                if (_DmpService == null)
                    _DmpService = ServiceManager.GetService<IDmpService>();

                return _DmpService;
            }
        }

        private void DmpKbvIdentifierCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cast relies on the data source being the DmpKbvIdentifierItem list built in
            // PopulateDmpKbvIdentifier.
            DmpKbvIdentifierItem selectedItem = (DmpKbvIdentifierItem)DmpKbvIdentifierCB.SelectedItem;
            _DaSearchAttributes.DmpKbvIdentifier = selectedItem.Identifier;
        }

        void KVAreaCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            var selectedKvArea = (DmpKvArea) KVAreaCB.SelectedItem;
            // Only the KvCode of the selected area goes into the search, not the area object
            // itself.
            _DaSearchAttributes.KVArea = selectedKvArea.KvCode;
        }

        void KTGroupCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            var selectedKTGroup = (DmpKtGroup)KTGroupCB.SelectedItem;
            _DaSearchAttributes.KTGroup = selectedKTGroup.KTGruppe;
        }

        /// <summary>
        /// Disposes the designer container first, then lets the base class release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(
                typeof(DaSearchSimpleInputControl));
            _gbSorting = new GroupBox();
            KTLabel = new Label();
            KTGroupCB = new ComboBox();
            KVAreaCB = new ComboBox();
            KVLabel = new Label();
            DmpKbvIdentifierCB = new ComboBox();
            DmpKbvIdetifierLabel = new Label();
            _rbDasName = new System.Windows.Forms.RadioButton();
            _rbDmp = new System.Windows.Forms.RadioButton();
            _rbKVArea = new System.Windows.Forms.RadioButton();
            _rbKTGroup = new System.Windows.Forms.RadioButton();
            _NewButton = new Button();
            _EditButton = new Button();
            DatenAnnahmeStelleLabel = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            _gbSorting.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxSimpleSearchInput
            // 
            resources.ApplyResources(textBoxSimpleSearchInput, "textBoxSimpleSearchInput");
            // 
            // buttonStartSimpleSearch
            // 
            resources.ApplyResources(buttonStartSimpleSearch, "buttonStartSimpleSearch");
            // 
            // _gbSorting
            // 
            this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
            resources.ApplyResources(_gbSorting, "_gbSorting");
            _gbSorting.Controls.Add(KTLabel);
            _gbSorting.Controls.Add(KTGroupCB);
            _gbSorting.Controls.Add(KVAreaCB);
            _gbSorting.Controls.Add(KVLabel);
            _gbSorting.Controls.Add(DmpKbvIdentifierCB);
            _gbSorting.Controls.Add(DmpKbvIdetifierLabel);
            _gbSorting.Name = "_gbSorting";
            _gbSorting.TabStop = false;
            // 
            // KTLabel
            // 
            resources.ApplyResources(KTLabel, "KTLabel");
            KTLabel.Name = "KTLabel";
            // 
            // KTGroupCB
            // 
            resources.ApplyResources(KTGroupCB, "KTGroupCB");
            KTGroupCB.DropDownStyle = ComboBoxStyle.DropDownList;
            KTGroupCB.FormattingEnabled = true;
            KTGroupCB.Name = "KTGroupCB";
            KTGroupCB.SelectedIndexChanged += new EventHandler(KTGroupCB_SelectedIndexChanged);
            // 
            // KVAreaCB
            // 
            resources.ApplyResources(KVAreaCB, "KVAreaCB");
            KVAreaCB.DropDownStyle = ComboBoxStyle.DropDownList;
            KVAreaCB.FormattingEnabled = true;
            KVAreaCB.Name = "KVAreaCB";
            KVAreaCB.SelectedIndexChanged += new EventHandler(KVAreaCB_SelectedIndexChanged);
            // 
            // KVLabel
            // 
            resources.ApplyResources(KVLabel, "KVLabel");
            KVLabel.Name = "KVLabel";
            // 
            // DmpKbvIdentifierCB
            // 
            DmpKbvIdentifierCB.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(DmpKbvIdentifierCB, "DmpKbvIdentifierCB");
            DmpKbvIdentifierCB.Name = "DmpKbvIdentifierCB";
            DmpKbvIdentifierCB.SelectedIndexChanged += new EventHandler(DmpKbvIdentifierCB_SelectedIndexChanged);
            // 
            // DmpKbvIdetifierLabel
            // 
            resources.ApplyResources(DmpKbvIdetifierLabel, "DmpKbvIdetifierLabel");
            DmpKbvIdetifierLabel.Name = "DmpKbvIdetifierLabel";
            // 
            // _rbDasName
            // 
            resources.ApplyResources(_rbDasName, "_rbDasName");
            _rbDasName.Checked = true;
            _rbDasName.Name = "_rbDasName";
            _rbDasName.TabStop = true;
            this._rbDasName.UseVisualStyleBackColor = true;
            _rbDasName.CheckedChanged += new EventHandler(_sortingChanged);
            // 
            // _rbDmp
            // 
            resources.ApplyResources(_rbDmp, "_rbDmp");
            _rbDmp.Name = "_rbDmp";
            _rbDmp.TabStop = true;
            this._rbDmp.UseVisualStyleBackColor = true;
            _rbDmp.CheckedChanged += new EventHandler(_sortingChanged);
            // 
            // _rbKVArea
            // 
            resources.ApplyResources(_rbKVArea, "_rbKVArea");
            _rbKVArea.Name = "_rbKVArea";
            _rbKVArea.TabStop = true;
            this._rbKVArea.UseVisualStyleBackColor = true;
            _rbKVArea.CheckedChanged += new EventHandler(_sortingChanged);
            // 
            // _rbKTGroup
            // 
            resources.ApplyResources(_rbKTGroup, "_rbKTGroup");
            _rbKTGroup.Name = "_rbKTGroup";
            _rbKTGroup.TabStop = true;
            this._rbKTGroup.UseVisualStyleBackColor = true;
            _rbKTGroup.CheckedChanged += new EventHandler(_sortingChanged);
            // 
            // _NewButton
            // 
            resources.ApplyResources(_NewButton, "_NewButton");
            _NewButton.Name = "_NewButton";
            this._NewButton.UseVisualStyleBackColor = true;
            _NewButton.Click += new EventHandler(NewButtonClick);
            // 
            // _EditButton
            // 
            resources.ApplyResources(_EditButton, "_EditButton");
            _EditButton.Name = "_EditButton";
            this._EditButton.UseVisualStyleBackColor = true;
            // 
            // DatenAnnahmeStelleLabel
            // 
            resources.ApplyResources(DatenAnnahmeStelleLabel, "DatenAnnahmeStelleLabel");
            DatenAnnahmeStelleLabel.Name = "DatenAnnahmeStelleLabel";
            // 
            // DaSearchSimpleInputControl
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(_rbDasName);
            this.Controls.Add(_rbDmp);
            this.Controls.Add(DatenAnnahmeStelleLabel);
            this.Controls.Add(_rbKVArea);
            this.Controls.Add(_EditButton);                        
            this.Controls.Add(_rbKTGroup);
            this.Controls.Add(_NewButton);
            this.Controls.Add(_gbSorting);
            this.Name = "DaSearchSimpleInputControl";
            this.Controls.SetChildIndex(buttonStartSimpleSearch, 0);
            this.Controls.SetChildIndex(textBoxSimpleSearchInput, 0);
            this.Controls.SetChildIndex(_gbSorting, 0);
            this.Controls.SetChildIndex(_NewButton, 0);
            this.Controls.SetChildIndex(_rbKTGroup, 0);
            this.Controls.SetChildIndex(_EditButton, 0);
            this.Controls.SetChildIndex(_rbKVArea, 0);
            this.Controls.SetChildIndex(DatenAnnahmeStelleLabel, 0);
            this.Controls.SetChildIndex(_rbDmp, 0);
            this.Controls.SetChildIndex(_rbDasName, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            _gbSorting.ResumeLayout(false);
            _gbSorting.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
	}

    /// <summary>
    /// Pairs a DmpKbvIdentifier with display text. Because ToString returns Name, a ComboBox with
    /// no DisplayMember shows the localized name. The parameterless constructor leaves Name null.
    /// </summary>
    public class DmpKbvIdentifierItem
    {
        public DmpKbvIdentifierItem() { }

        public DmpKbvIdentifierItem(DmpKbvIdentifier identifier, string name)
        {
            this.Identifier = identifier;
            this.Name = name;
        }
        public DmpKbvIdentifier Identifier { set; get; }
        public string Name { set; get; }

        public override string ToString()
        {
            return Name;
        }
    }
}
