/*
 * Declares the fields of SurgeryHandOverDialog that its InitializeComponent creates and that the
 * print code reads, such as the doctor text box and the date picker.
 */
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client.Dialogs;

namespace Dorrezo.Evlerio.Module.HausarztPlus.PatientContractManagement
{
    public partial class SurgeryHandOverDialog : DialogBase
    {
        private System.ComponentModel.IContainer components;
        private BindingSource _bsCareProvider;
        private TextBox tbDoctor;
        private Label label1;
        private Label label2;
        private DateTimePicker dtpDate;
    }
}
