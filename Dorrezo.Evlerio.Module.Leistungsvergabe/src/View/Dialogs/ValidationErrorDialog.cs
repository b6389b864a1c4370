/*
 * Shows validation errors in a read-only two-column grid of fee number and message, with only an
 * OK button. The constructor builds the columns by hand. The ShowDialog overload fills the rows
 * from the given results and then shows the dialog modally.
 */
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Module.Leistungsvergabe.Model.ValidateLeistung;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.Dialogs
{
    internal partial class ValidationErrorDialog : DialogBase
    {
        #region c'tor

        public ValidationErrorDialog()
        {
            InitializeComponent();
            // Columns are added manually, so the rows below are filled by position: fee number
            // first, message second.
            this.dgvErrors.AutoGenerateColumns = false;
            var clmGnr = new DataGridViewTextBoxColumn
            {
                HeaderText = SR.ErrorLannetorColHeaderGnr,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                FillWeight = 10,
                ReadOnly = true
            };
            // Fill weights 10 and 90 split the grid width about 1:9 between fee number and
            // message.
            this.dgvErrors.Columns.Add(clmGnr);

            var clmMessage = new DataGridViewTextBoxColumn
            {
                HeaderText = SR.ErrorLannetorColHeaderMessage,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                FillWeight = 90,
                ReadOnly = true
            };
            this.dgvErrors.Columns.Add(clmMessage);
            this.CancelButtonVisible = false;
        }

        #endregion

        #region helper methods

        /// <summary>
        /// Adds one row per error message. The fee number (FK5001) appears only on the first row of
        /// each faulty entry, and the later rows leave it blank so the messages group under it. An
        /// entry with no errors adds no row.
        /// </summary>
        internal DialogResult ShowDialog(IWin32Window owner, List<ValidatingError> results)
        {
            foreach (var item in results)
            {
                var errors = item.Errors;
                for (int i = 0; i < errors.Length; i++)
                {
                    if (i == 0)
                    {
                        this.dgvErrors.Rows.Add(new object[] {
                        item.FaultyLeistung.FK5001,
                        errors[i].Message
                  });
                    }
                    else
                    {
                        this.dgvErrors.Rows.Add(new object[] {
                        "",
                        errors[i].Message
                  });
                    }

                }
            }
            // Rows are added before the dialog is shown, and a second call adds to the rows
            // already there.
            return base.ShowDialog(owner);
        }
        #endregion
    }
}
