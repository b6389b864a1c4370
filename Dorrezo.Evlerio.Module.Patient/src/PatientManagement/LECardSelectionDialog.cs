/*
 * Lets the user pick one connector card and returns its ICCSN to the caller. The constructor flag
 * sets the filter and the window title. On Load, FillListe asks the connector client once, keeps
 * only matching cards, and adds a one-line summary for each to the list. It stores the matching
 * card objects in the list's Tag in the same order. Selecting an item uses its index to find the
 * card in Tag, records the ICCSN and writes a longer description into the details label. Accept
 * and Cancel then close the dialog with OK or Cancel.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using Dorrezo.Evlerio.Beo.TelematikInfrastruktur;
using Dorrezo.Evlerio.Module.Patient.PatientManagement.Telematik;
using TIConnectorClientService = Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Helpers.TIConnectorClientService;
using Dorrezo.Common.Util;
using SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Event;

namespace Dorrezo.Evlerio.Module.Patient.PatientManagement
{
	/// <summary>
	/// Lists the cards the connector can reach, filtered to HBA/HBAx or to SMC-B. The chosen card's
	/// ICCSN is exposed as SelectedICCSN.
	/// </summary>
	public class LECardSelectionDialog : Form
	{
		#region Fields

		private string _selectedICCSN;

		/// <summary>
		/// Passed unchanged to the connector client service each time the list is filled.
		/// </summary>
		private ConnectorContext _context = null;

		/// <summary>
		/// Set once in the constructor and read by FillListe: true keeps HBA and HBAx cards, false
		/// keeps only SMC-B cards.
		/// </summary>
		private bool _hba = true;

		/// <summary>
		/// Required designer variable.</summary>
		private System.ComponentModel.IContainer components = null;

		private GroupBox gbExistingLECards;
		private Panel panel1;
		private Button btnCancel;
		private Button btnAccept;
		private CheckedListBox clbKarten;
		private GroupBox gbDetails;
		private Label lblCardDetails;

		#endregion Fields

		#region Constructors

		/// <summary>
		/// Defaults to choosing an HBA.
		/// </summary>
		public LECardSelectionDialog(ConnectorContext context) : this(context, true)
		{
		}

		public LECardSelectionDialog(ConnectorContext context, bool ChooseHBA)
		{
			_context = context;
			// InitializeComponent runs first, so the title set below replaces the designer's
			// default title.
			InitializeComponent();
			if( ChooseHBA )
			{
				this.Text = "Karte auswählen: HBA";
				_hba = true;
			}
			else
			{
				this.Text = "Karte auswählen: SMC-B";
				_hba = false;
			}
		}

		#endregion Constructors

		#region Properties

		public string SelectedICCSN
		{
			get { return _selectedICCSN; }
			set { _selectedICCSN = value; }
		}

		#endregion Properties

		#region Methods

		private void LECardSelectionDialog_Load(object sender, EventArgs e)
		{
			FillListe();
		}

		private void FillListe()
		{
			clbKarten.Items.Clear();
			// Cards are fetched on Load, synchronously on the UI thread, each time the list is
			// filled.
			Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Helpers.TIConnectorClientService service = new Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Helpers.TIConnectorClientService(_context, (ConnectorConfiguration)null);
			List<CardInfoType> allCards = service.GetAllReachableLECardInfos(false);
			List<CardInfoType> shownCards = new List<CardInfoType>();

			// Cards of any other type are skipped, so they appear neither in the list nor in the
			// Tag list.
			foreach(CardInfoType card in allCards)
			{
				if( _hba )
				{
					if( card.CardType == CardTypeType.HBA || card.CardType == CardTypeType.HBAx )
					{
						shownCards.Add(card);
						clbKarten.Items.Add(GetDetailsStringFromCardinfo(card));
					}
				}
				else
				{
					if( card.CardType == CardTypeType.SMCB )
					{
						shownCards.Add(card);
						clbKarten.Items.Add(GetDetailsStringFromCardinfo(card));
					}
				}
			}

			// Tag holds the shown cards in the same order as the items, so SelectedIndex also
			// indexes this list. Both must be filled together.
			clbKarten.Tag = shownCards;
			// A single card is selected automatically, which raises SelectedIndexChanged and fills
			// in the details.
			if( clbKarten.Items.Count == 1 )
			{
				// With zero or several cards nothing is preselected, and the details label keeps
				// its current text.
				clbKarten.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// The choice follows the highlighted item; check marks are not read. Without a selection,
		/// SelectedICCSN keeps its previous value.
		/// </summary>
		private void clbKarten_SelectedIndexChanged(object sender, EventArgs e)
		{
			if( clbKarten.SelectedItem != null )
			{
				int index = clbKarten.SelectedIndex;
				List<CardInfoType> cards = clbKarten.Tag as List<CardInfoType>;
				if( !cards.IsNullOrEmpty() )
				{
					// The index is valid only because the Tag list and Items were filled in the
					// same order and have the same length.
					CardInfoType card = cards[index];
					if( card != null )
					{
						_selectedICCSN = card.Iccsn;
						ShowDetailsForCard(card);
					}
					else
					{
						// A null card sets an empty string rather than null, so the caller can
						// tell this case from no selection at all.
						_selectedICCSN = string.Empty;
						ClearCardDetails();
					}
				}
			}
		}

		private void ClearCardDetails()
		{
			lblCardDetails.Text = "Keine Karte ausgewählt";
		}

		/// <summary>
		/// Optional fields are added only when present. A terminal id also adds the slot, if any,
		/// and the insert date.
		/// </summary>
		private void ShowDetailsForCard(CardInfoType card)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("Kartentyp: ");
			sb.AppendLine(card.CardType.ToString());
			if( !string.IsNullOrEmpty(card.CardHolderName) )
			{
				sb.Append("Inhaber: ");
				sb.AppendLine(card.CardHolderName);
			}
			if( card.CertificateExpirationDateSpecified )
			{
				sb.Append("Zertifikats-Ablaufdatum: ");
				sb.AppendLine(card.CertificateExpirationDate.ToShortDateString());
			}
			if( !string.IsNullOrEmpty(card.CtId) )
			{
				sb.Append("Terminal: ");
				sb.Append(card.CtId);
				if( !string.IsNullOrEmpty(card.SlotId) )
				{
					sb.Append("; Slot: ");
					sb.Append(card.SlotId);
				}
				sb.Append("; gesteckt am: ");
				sb.AppendLine(card.InsertTime.ToShortDateString());
			}
			// Handle and ICCSN are always written, even when empty; the other fields above and
			// below are skipped when they have no value.
			sb.Append("Handle: ");
			sb.AppendLine(card.CardHandle);
			sb.Append("ICCSN: ");
			sb.AppendLine(card.Iccsn);
			if( !string.IsNullOrEmpty(card.Kvnr) )
			{
				sb.Append("KVNR: ");
				sb.AppendLine(card.Kvnr);
			}
			lblCardDetails.Text = sb.ToString();
		}

		/// <summary>
		/// A null holder or slot leaves that segment empty after its label.
		/// </summary>
		private string GetDetailsStringFromCardinfo(CardInfoType card)
		{
			// For example, an SMC-B card with no holder in slot 2 gives "SMCB/Inhaber: /Slot: 2",
			// so every list item has the same three segments.
			StringBuilder sb = new StringBuilder();
			sb.Append(card.CardType.ToString());
			sb.Append("/Inhaber: ");
			sb.Append(card.CardHolderName);
			sb.Append("/Slot: ");
			sb.Append(card.SlotId);
			return sb.ToString();
		}

		/// <summary>
		/// Returns OK even when no card was selected, in which case SelectedICCSN stays null.
		/// </summary>
		private void btnAccept_Click(object sender, EventArgs e)
		{
			// Setting DialogResult to OK makes ShowDialog return OK to the caller, who then reads
			// SelectedICCSN.
			DialogResult = DialogResult.OK;
			Close();
		}

		#endregion Methods

		#region More Code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// When disposing is false, only the base class cleanup runs.
			if( disposing && components != null )
			{
				components.Dispose();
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
            this.gbExistingLECards = new System.Windows.Forms.GroupBox();
            this.gbDetails = new System.Windows.Forms.GroupBox();
            this.lblCardDetails = new System.Windows.Forms.Label();
            this.clbKarten = new System.Windows.Forms.CheckedListBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnAccept = new System.Windows.Forms.Button();
            this.gbExistingLECards.SuspendLayout();
            this.gbDetails.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbExistingLECards
            // 
            this.gbExistingLECards.Controls.Add(this.gbDetails);
            this.gbExistingLECards.Controls.Add(this.clbKarten);
            this.gbExistingLECards.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbExistingLECards.Location = new System.Drawing.Point(0, 0);
            this.gbExistingLECards.Name = "gbExistingLECards";
            this.gbExistingLECards.Size = new System.Drawing.Size(381, 211);
            this.gbExistingLECards.TabIndex = 0;
            this.gbExistingLECards.TabStop = false;
            this.gbExistingLECards.Text = "Vorhandene Karten";
            // 
            // gbDetails
            // 
            this.gbDetails.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gbDetails.Controls.Add(this.lblCardDetails);
            this.gbDetails.Location = new System.Drawing.Point(12, 89);
            this.gbDetails.Name = "gbDetails";
            this.gbDetails.Size = new System.Drawing.Size(357, 116);
            this.gbDetails.TabIndex = 1;
            this.gbDetails.TabStop = false;
            this.gbDetails.Text = "Details";
            // 
            // lblCardDetails
            // 
            this.lblCardDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCardDetails.Location = new System.Drawing.Point(3, 16);
            this.lblCardDetails.Name = "lblCardDetails";
            this.lblCardDetails.Size = new System.Drawing.Size(351, 97);
            this.lblCardDetails.TabIndex = 0;
            this.lblCardDetails.Text = "Keine Karte ausgewählt";
            // 
            // clbKarten
            // 
            this.clbKarten.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.clbKarten.CheckOnClick = true;
            this.clbKarten.FormattingEnabled = true;
            this.clbKarten.Location = new System.Drawing.Point(12, 19);
            this.clbKarten.Name = "clbKarten";
            this.clbKarten.Size = new System.Drawing.Size(357, 64);
            this.clbKarten.TabIndex = 0;
            this.clbKarten.SelectedIndexChanged += new System.EventHandler(this.clbKarten_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnAccept);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 211);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(381, 55);
            this.panel1.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(179, 17);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(97, 24);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "&Abbrechen";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnAccept
            // 
            this.btnAccept.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnAccept.Location = new System.Drawing.Point(282, 11);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(97, 37);
            this.btnAccept.TabIndex = 0;
            this.btnAccept.Text = "&Übernehmen";
            this.btnAccept.UseVisualStyleBackColor = true;
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // LECardSelectionDialog
            // 
            this.AcceptButton = this.btnAccept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(381, 266);
            this.Controls.Add(this.gbExistingLECards);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LECardSelectionDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Karte auswählen";
            this.Load += new System.EventHandler(this.LECardSelectionDialog_Load);
            this.gbExistingLECards.ResumeLayout(false);
            this.gbDetails.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion Windows Form Designer generated code

		#endregion More Code
	}
}
