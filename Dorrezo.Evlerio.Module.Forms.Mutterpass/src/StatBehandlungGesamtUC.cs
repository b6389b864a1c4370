/*
 * Hosts a table control that lists a MutterpassDocument's StationaereBehandlungList. The hidden
 * designer head and row controls only supply their types as the header and row templates. The
 * document constructor sets Data, HeaderControl and RowControl first, then calls InitView with the
 * whole document.
 */
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public partial class StatBehandlungGesamtUC : UserControl
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public StatBehandlungGesamtUC()
        {
            // Leaves the table with no data, header or row type, since the designer sets these to
            // null.
            InitializeComponent();
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="doc">Untersuchungsdokument</param>
        public StatBehandlungGesamtUC(Dorrezo.Evlerio.Beo.MutterKindPaket.MutterpassDocument doc)
        {
            // A null doc throws when StationaereBehandlungList is read.
            InitializeComponent();

            // Daten setzen
            StatBehandlungTableControlUC.Data = doc.StationaereBehandlungList;
            
            // Zeilen- und Kopfelemente setzen
            StatBehandlungTableControlUC.HeaderControl = statBehandlungHeadUC1.GetType();
            StatBehandlungTableControlUC.RowControl = statBehandlungRowUC1.GetType();
            
            // Ansicht initialisieren
            StatBehandlungTableControlUC.InitView(doc);
        }
    }
}
