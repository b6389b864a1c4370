using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Services.Dmp.Contract.Dto;
using System.Text;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations
{
	/// <summary>
	/// Shows a warning, that old values from the last DMP can automatically be applied and has the
	/// option to customize what to copy.
	/// </summary>
	public partial class DmpCopyOldValuesPreConfirmationDialog : Form
	{
		/// <summary>
		/// basic constructor
		/// </summary>
		public DmpCopyOldValuesPreConfirmationDialog(List<DmpKbvIdentifier> indications)
		{
			InitializeComponent();
			this._LabelIndication.Text = FormatIndicationsList(indications);

			//setup icons
            this._IconPictureBox.Image = SystemIcons.Question.ToBitmap();

			// The smoker text is marked for COPD whenever COPD is among the indications, but the
			// box is disabled and cleared only when COPD is the only one.
			if (indications.Contains(DmpKbvIdentifier.COPD))
			{
				this._SmokerCheckbox.Text += " (nicht bei COPD)";
				if (indications.Count == 1)
				{
					this._SmokerCheckbox.Enabled = false;
					this._SmokerCheckbox.Checked = false;
				}
			}
		}

		/// <summary>
		/// Creates a formatted string of the indications found in the doc.
		/// Ex: DMX contains both Asthma and Diabetes Mellitus Type 2 => "Asthma, Diabetes Mellitus 2"
		/// </summary>
		private string FormatIndicationsList(List<DmpKbvIdentifier> identifiers)
		{
			StringBuilder builder = new StringBuilder();
			// Names are joined with ", " and no trailing separator; an identifier without a case
			// adds nothing, but its separator is still written.
			for (int i = 0; i < identifiers.Count; i++)
			{
				switch (identifiers[i])
				{
					case DmpKbvIdentifier.DM1:
						builder.Append(SR.Dmp_IndicationNameDM1);
						break;
					case DmpKbvIdentifier.DM2:
						builder.Append(SR.Dmp_IndicationNameDM2);
						break;
					case DmpKbvIdentifier.HI:
						builder.Append(SR.Dmp_IndicationNameKHK);
						break;
					case DmpKbvIdentifier.Osteoporose:
						builder.Append(SR.Dmp_IndicationNameOST);
						break;
					case DmpKbvIdentifier.Asthma:
						builder.Append(SR.Dmp_IndicationNameASTHMA);
						break;
					case DmpKbvIdentifier.COPD:
						builder.Append(SR.Dmp_IndicationNameCOPD);
						break;
				}
				if (i < identifiers.Count - 1)
				{
					builder.Append(", ");
				}
			}
			return builder.ToString();
		}

		public bool BodyHeight
		{
			get
			{
				return this._HeightCheckbox.Checked;
			}
		}

		public bool SecondaryDisorders
		{
			get
			{
				return this._SecondaryDisordersCheckbox.Checked;
			}
		}

		/// <summary>
		/// Always false when COPD is the only indication, because the constructor clears and
		/// disables the box.
		/// </summary>
		public bool Smoker
		{
			get
			{
				return this._SmokerCheckbox.Checked;
			}
		}

		public bool Weight
		{
			get
			{
				return this._WeightCheckbox.Checked;
			}
		}
	}
}
