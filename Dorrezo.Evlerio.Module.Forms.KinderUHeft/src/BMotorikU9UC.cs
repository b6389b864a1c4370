/*
 * A user control of twelve checkboxes, each with its CheckState bound through bindingSource1 to a
 * U9BO property. Two parent boxes gate their detail boxes: the hopping box enables its right and
 * left boxes, and the reduced muscle strength box enables the four arm and leg side boxes. Each
 * EnableDisable method copies the parent's Checked into its children's Enabled. Each runs once at
 * construction and again from its parent's CheckedChanged.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Client;
using Dorrezo.Common;
using Dorrezo.Evlerio.Client.Services;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public partial class BMotorikU9UC : Mutterpass.UI.ErrorProviderControl
    {
        public BMotorikU9UC()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates the boxes, so that the side boxes
            // start disabled while their parent is unchecked.
            EnableDisableHuepfenAufEinemBein();
            EnableDisableMuskelkraft();
        }

        private void EnableDisableHuepfenAufEinemBein()
        {
            // Only Enabled changes, so a side box keeps its checked value while it is disabled.
            if (_chU9BodyHuepfenAufEinemBein.Checked == false)
            {
                _chU9BodyHuepfenAufEinemBeinLinks.Enabled = false;
                _chU9BodyHuepfenAufEinemBeinRechts.Enabled = false;
            }
            else
            {
                _chU9BodyHuepfenAufEinemBeinLinks.Enabled = true;
                _chU9BodyHuepfenAufEinemBeinRechts.Enabled = true;
            }
        
        }

        private void EnableDisableMuskelkraft()
        {
            if (_chU9BodyReduzierteMuskelkraft.Checked == false)
            {
                _chU9BodyReduzierteMuskelkraftArmLinks.Enabled = false;
                _chU9BodyReduzierteMuskelkraftArmRechts.Enabled = false;
                _chU9BodyReduzierteMuskelkraftBeinLinks.Enabled = false;
                _chU9BodyReduzierteMuskelkraftBeinRechts.Enabled = false;
            }
            else
            {
                _chU9BodyReduzierteMuskelkraftArmLinks.Enabled = true;
                _chU9BodyReduzierteMuskelkraftArmRechts.Enabled = true;
                _chU9BodyReduzierteMuskelkraftBeinLinks.Enabled = true;
                _chU9BodyReduzierteMuskelkraftBeinRechts.Enabled = true;
            }
        }

        private void _chU9BodyHuepfenAufEinemBein_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableHuepfenAufEinemBein();
        }

        private void _chU9BodyReduzierteMuskelkraft_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableMuskelkraft();
        }

    }

}
