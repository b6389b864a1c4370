using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Common;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public partial class EpikriseWochenbettUC : ErrorProviderControl
    {
        /// <summary>
        /// Parameterloser Ctor des Epikrise Wochenbett User Controls.
        /// </summary>
        public EpikriseWochenbettUC()
            : base()
        {
            InitializeComponent();
            // Runs after InitializeComponent, which creates the date editor. Today is read again
            // whenever the editor is entered, so a control left open past midnight accepts the
            // new day.
            _dtpWochenbettDate.MaxDate = DateTime.Today;
            UserControlUtil.RenewMaxDateOnEnter(_dtpWochenbettDate);
        }
    }
}
