/*
 * Hosts the Gravidogramm section: the document-taking constructor binds the header data control to
 * a MutterpassDocument and points the table control at the document's Gravidogramm list.
 */
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public partial class GravidogrammGesamtUC : UserControl
    {
        /// <summary>
        /// Standard Konstruktor und parameterloser Ctor.
        /// </summary>
        public GravidogrammGesamtUC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="GravidogrammGesamtUC"/> class.
        /// </summary>
        /// <param name="doc">The document.</param>
        public GravidogrammGesamtUC(MutterpassDocument doc)
        {
            InitializeComponent();

            gravidogrammKOPFDATENUC1._bsMutterpass.DataSource = doc;
            // The error provider reads the same binding source, so its errors follow the bound
            // document.
            gravidogrammKOPFDATENUC1._errorProvider.DataSource
                = gravidogrammKOPFDATENUC1._bsMutterpass;

            GravidogrammTableControlUC.Data = doc.GravidogrammList;
            // Header and row controls are passed to the table as types, taken from the
            // designer-placed instances.
            GravidogrammTableControlUC.HeaderControl = gravidogrammHeadUC1.GetType();
            GravidogrammTableControlUC.RowControl = gravidogrammRowUC1.GetType();

            GravidogrammTableControlUC.InitView(doc);
        }
    }
}
