/*
 * Shows packages in the inherited grid, one row per non-null package, with cent amounts formatted
 * as currency text. The raw cost in cents goes into a hidden integer column that the costs
 * column's comparer is built with. When the grid lays out the band named content, it sets column
 * captions, attaches that comparer, sorts by costs descending, hides the raw column, auto-sizes
 * the columns and styles the rows. Rebated packages show rebate text instead of prices only if the
 * settings lead to an integrated care contract that has either of two software functions.
 */
namespace Dorrezo.Evlerio.Module.Medication.MedicationStatistics
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Globalization;
    using System.Security.Permissions;
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract;

    [ToolboxItem( false )]
    public class ExpensivePackagesControl : AbstractStatisticsControl, IExpensivePackagesControl, IPackagesControl
    {
        private IContainer components;

        public ExpensivePackagesControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The band is found by the name content, the same name Load gives its DataTable; without
        /// it the layout is left untouched.
        /// </summary>
        protected override void UltraGrid_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridBand band =
                ((null != e) && (null != e.Layout) && (null != e.Layout.Bands) && e.Layout.Bands.Exists("content"))
                ? e.Layout.Bands["content"]
                : null;
            if (null == band || null == band.Columns)
            {
                return;
            }

            string value;
            IComparer comparer;
            for (int i = 0; i < band.Columns.Count; i++)
            {
                if (null == band.Columns[i])
                {
                    continue;
                }

                if( null != band.Columns[i].Header )
                { 
                    // Keys without a caption here, such as costsvalue, get an empty caption.
                    switch (band.Columns[i].Key)
                    {
                        case "name":
                            value = SR.ExpensivePackagesView_Name_Caption;
                            break;
                        case "pcn":
                            value = SR.ExpensivePackagesView_PCN_Caption;
                            break;
                        case "size":
                            value = SR.ExpensivePackagesView_Size_Caption;
                            break;
                        case "packageamount":
                            value = SR.ExpensivePackagesView_PackageAmount_Caption;
                            break;
                        case "price":
                            value = SR.ExpensivePackagesView_Price_Caption;
                            break;
                        case "patientpayment":
                            value = SR.ExpensivePackagesView_PatientPayment_Caption;
                            break;
                        case "costs":
                            value = SR.ExpensivePackagesView_Costs_Caption;
                            break;
                        default:
                            value = null;
                            break;
                    }
                    band.Columns[ i ].Header.Caption = value ?? string.Empty;

                    // The costs column holds currency text, which would sort as text; its comparer
                    // is constructed with the key of the hidden integer column.
                    switch (band.Columns[i].Key)
                    {
                        case "costs":
                            comparer = new IntToStringCellValueComparer("costsvalue");
                            break;
                        default:
                            comparer = null;
                            break;
                    }
                    if (null != comparer)
                    {
                        band.Columns[i].SortComparer = comparer;
                    }
                }
            }
            // Sorting by costs descending puts the most expensive package first.
            band.SortedColumns.Clear();
            band.SortedColumns.Add("costs", true);
            band.Columns["costsvalue"].Hidden = true;

            // Columns are auto-sized after costsvalue is hidden, and sizing covers only the
            // visible rows.
            for (int i = 0; i < band.Columns.Count; i++)
            {
                if( null != band.Columns[ i ] )
                {
                    band.Columns[ i ].PerformAutoResize( PerformAutoSizeType.VisibleRows, true );
                }
            }

            StyleRows(band);
        }

        #region IExpensivePackagesControl implementation
        public void Load(PackageCollection items)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // The contract lookup date is PeriodStart if it is set, otherwise PeriodEnd,
                // otherwise today.
                DateTime date = DateTime.Today;
                bool rebated = false;
                if( null != items.Settings )
                {
                    if (items.Settings.PeriodStart.HasValue)
                    { 
                        date = items.Settings.PeriodStart.Value;
                    }
                    else if (items.Settings.PeriodEnd.HasValue)
                    { 
                        date = items.Settings.PeriodEnd.Value;
                    }
                    Dorrezo.Evlerio.Security.Wrapper.IntegratedCareContract icc =
                        Dorrezo.Evlerio.Security.World.Instance.IntegratedCareContracts.getIntegratedCareContract(
                        items.Settings.CostCenterID, items.Settings.ContractName, date);
                    // Rebating needs a contract to be found for the cost center, contract name and
                    // date, and that contract must have either software function for the cost
                    // center.
                    rebated = ( icc != null
                        && (
                            ( icc.hasSoftwareFunction(items.Settings.CostCenterID, "VSST539")
                                || icc.hasSoftwareFunction(items.Settings.CostCenterID, "VSST540") ) 
                            ) );
                }

                DataTable tbl = new DataTable("content");
                tbl.Columns.Add("name", typeof(string));
                tbl.Columns.Add("pcn", typeof(string));
                tbl.Columns.Add("size", typeof(string));
                tbl.Columns.Add("packageamount", typeof(string));
                tbl.Columns.Add("price", typeof(string));
                tbl.Columns.Add("patientpayment", typeof(string));
                tbl.Columns.Add("costs", typeof(string));
                tbl.Columns.Add("costsvalue", typeof(int));

                // A missing Items array counts as zero rows, so the grid is bound to an empty
                // table.
                int count = ( null == items || null == items.Items ) ? 0 : items.Items.Length;
                for (int i = 0; i < count; i++)
                {
                    Package package = items.Items[i];
                    if(  null != package )
                    { 
                        DataRow row = tbl.NewRow();
                            row["name"] = package.ShortName;
                            row["pcn"] = package.PCN;
                            row["size"] = package.Size;
                            row["packageamount"] = package.PackageAmount;
                            // Amounts are in cents: 1250 becomes 12.5 and is formatted as currency
                            // in the current UI culture; 0 shows the free-of-charge text.
                            row["patientpayment"] = (package.PatientPayment == 0) ? SR.Free : ( package.PatientPayment / 100.0f).ToString("c", CultureInfo.CurrentUICulture );
                            // The contract-level flag and the package's own Rebated flag must both
                            // be set; a rebated row stores 0 as its raw cost, so it sorts as the
                            // cheapest.
                            if (rebated && package.Rebated)
                            {
                                row["price"] = SR.Rebated;
                                row["costs"] = SR.Rebated;
                                row["costsvalue"] = 0;
                            }
                            else
                            {
                                row["price"] = ( package.Price / 100.0f).ToString("c", CultureInfo.CurrentUICulture );
                                row["costs"] = (package.Costs / 100.0f).ToString("c", CultureInfo.CurrentUICulture );
                                // The unformatted cents are kept so the costs column can sort by
                                // number.
                                row["costsvalue"] = package.Costs;
                            }
                        tbl.Rows.Add(row);
                    }
                }
                // Binding the table named content lets UltraGrid_InitializeLayout find its band.
                this.ultraGrid.DataSource = tbl;
            }
            catch( Exception ex )
            {
                throw ex;
            }
            finally
            {
                // The default cursor is restored whether the load succeeds or throws.
                this.Cursor = this.DefaultCursor;
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && ( components != null ))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExpensivePackagesControl));
            this.SuspendLayout();
            // 
            // ExpensivePackagesControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ExpensivePackagesControl";
            this.ResumeLayout(false);

        }
    }
}
