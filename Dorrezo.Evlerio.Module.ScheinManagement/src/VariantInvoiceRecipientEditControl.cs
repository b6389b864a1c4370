using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.ScheinManagement
{
    /// <summary>
    /// Edits a variant invoice recipient in a property grid (its id is hidden by its Browsable
    /// attribute). SaveChanges(true) stores it through the Schein service: a new recipient is
    /// inserted unless left empty, a known one updated. Written from its callers, the private
    /// Schein editor and the patient's additional data, which take it from
    /// CreateVariantInvoiceRecipientEditControl.
    /// </summary>
    public class VariantInvoiceRecipientEditControl : BeoEditControl<VariantInvoiceRecipient>
    {
        private readonly PropertyGrid _Grid = new PropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false, HelpVisible = false };

        public VariantInvoiceRecipientEditControl()
        {
            DefaultTitle = "Abweichender Rechnungsempfänger";
            Size = new System.Drawing.Size(420, 320);
            Controls.Add(_Grid);
            _Grid.PropertyValueChanged += (s, e) => ThrowContentChanged(this, EventArgs.Empty);
        }

        /// <summary>Where there is none (a patient without a default recipient), a fresh one not yet bound to a patient.</summary>
        public override void Init(VariantInvoiceRecipient beoData)
        {
            _BeoData = beoData ?? new VariantInvoiceRecipient();
            _Grid.SelectedObject = _BeoData;
        }

        /// <summary>Name, address, postcode and city must be given, unless the recipient is left empty (the patient has none).</summary>
        public override bool ValidateFields()
        {
            return _BeoData != null && (_BeoData.CheckIsEmpty() || !string.IsNullOrEmpty(_BeoData.Name) && !string.IsNullOrEmpty(_BeoData.Address)
                && !string.IsNullOrEmpty(_BeoData.ZipCode) && !string.IsNullOrEmpty(_BeoData.City));
        }

        public override VariantInvoiceRecipient SaveChanges()
        {
            return SaveChanges(true);
        }

        public override VariantInvoiceRecipient SaveChanges(bool persistent)
        {
            if (persistent)
            {
                IScheinManagementService service = ServiceManager.GetService<IScheinManagementService>();
                if (_BeoData.VariantInvoiceReceiptID < 1) { if (!_BeoData.CheckIsEmpty()) service.InsertVariantInvoiceRecipient(_BeoData, this); }
                else service.UpdateVariantInvoiceRecipient(_BeoData, this);
            }
            return _BeoData;
        }
    }
}
