/*
 * Turns a PackageCollection into a grid of packages with localized headers and money columns that
 * sort by value. Load builds a DataTable named "content" whose rows hold formatted text next to
 * the raw integer amounts, then binds it to ultraGrid. When the grid lays out that data, the
 * overridden UltraGrid_InitializeLayout finds the band by the same "content" key and does four
 * things: it sets the captions, attaches IntToStringCellValueComparer to the formatted price
 * columns, hides the integer columns and applies a default sort. Both methods address columns by
 * string key, so a key renamed in one must be renamed in the other.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract;
using Dorrezo.Common;
using Infragistics.Win.UltraWinGrid;

namespace Dorrezo.Evlerio.Module.Medication.MedicationStatistics
{
    /// <summary>
    /// Grid control for the most frequently prescribed packages; the grid and StyleRows come from
    /// AbstractStatisticsControl.
    /// </summary>
    [
    ToolboxItem(false)
    ]
    public class FrequentPackagesControl : AbstractStatisticsControl, IPrescriptedPackagesControl, IPackagesControl
    {
        /// <summary>
        /// Container released in Dispose; InitializeComponent here does not assign it, so Dispose
        /// checks it for null.
        /// </summary>
        private IContainer components;

        public FrequentPackagesControl()
        {
            this.InitializeComponent();
        }

        protected override void UltraGrid_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Returns without changes when the layout has no "content" band, because everything
            // below addresses that band and its columns by key.
            if (e == null || e.Layout == null || e.Layout.Bands == null || !e.Layout.Bands.Exists("content"))
            {
                return;
            }
            UltraGridBand band = e.Layout.Bands["content"];
            if (band == null || band.Columns == null)
            {
                return;
            }
            for (int i = 0; i < band.Columns.Count; i++)
            {
                if (band.Columns[i] != null && band.Columns[i].Header != null)
                {
                    string headerCaption;
                    // Maps each known column key to its localized caption. Any other key,
                    // including the hidden pricevalue and patientpaymentvalue columns, gets null
                    // and therefore an empty header.
                    switch (band.Columns[i].Key)
                    {
                        case "name":
                            {
                                headerCaption = SR.FrequentPackagesView_Name_Caption;
                                break;
                            }
                        case "pcn":
                            {
                                headerCaption = SR.FrequentPackagesView_PCN_Caption;
                                break;
                            }
                        case "size":
                            {
                                headerCaption = SR.FrequentPackagesView_Size_Caption;
                                break;
                            }
                        case "packageamount":
                            {
                                headerCaption = SR.FrequentPackagesView_PackageAmount_Caption;
                                break;
                            }
                        case "price":
                            {
                                headerCaption = SR.FrequentPackagesView_Price_Caption;
                                break;
                            }
                        case "patientpayment":
                            {
                                headerCaption = SR.FrequentPackagesView_PatientPayment_Caption;
                                break;
                            }
                        case "amount":
                            {
                                headerCaption = SR.FrequentPackagesView_Amount_Caption;
                                break;
                            }
                        default:
                            {
                                headerCaption = null;
                                break;
                            }
                    }
                    band.Columns[i].Header.Caption = headerCaption ?? string.Empty;
                    // price and patientpayment hold currency text, which would sort as strings, so
                    // "10.00" would come before "9.00". The comparer instead sorts them by the
                    // integer cents stored in the named column of the same row, 1000 against 900.
                    string columnKey = band.Columns[i].Key;
                    if (columnKey == "price")
                    {
                        band.Columns[i].SortComparer = new IntToStringCellValueComparer("pricevalue");
                    }
                    else if (columnKey == "patientpayment")
                    {
                        band.Columns[i].SortComparer = new IntToStringCellValueComparer("patientpaymentvalue");
                    }
                }
            }
            // Clearing first keeps earlier sort columns from stacking up. The default order is
            // amount descending, with ties broken by name ascending.
            band.SortedColumns.Clear();
            band.SortedColumns.Add("amount", true);
            band.SortedColumns.Add("name", false);
            // The integer columns exist only as sort keys. They are addressed by indexer, so the
            // bound table must contain both.
            band.Columns["pricevalue"].Hidden = true;
            band.Columns["patientpaymentvalue"].Hidden = true;
            // Sizes each column to the content of its visible rows, after sorting so the rows
            // being measured are the ones shown first.
            for (int j = 0; j < band.Columns.Count; j++)
            {
                if (band.Columns[j] != null)
                {
                    band.Columns[j].PerformAutoResize(PerformAutoSizeType.VisibleRows, true);
                }
            }
            // Row styling runs last, once sorting and sizing are set.
            this.StyleRows(band);
        }

        /// <summary>
        /// Rebuilds the grid's rows from items. A null collection or null Items gives an empty
        /// table, and null entries in Items are skipped.
        /// </summary>
        public void Load(PackageCollection items)
        {
            // The finally block restores DefaultCursor even when building or binding the table
            // throws.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // The contract lookup needs a reference date: PeriodStart if set, otherwise
                // PeriodEnd, otherwise today.
                DateTime today = DateTime.Today;
                bool rebatesShown = false;
                if (items != null && items.Settings != null)
                {
                    if (items.Settings.PeriodStart.HasValue)
                    {
                        today = items.Settings.PeriodStart.Value;
                    }
                    else if (items.Settings.PeriodEnd.HasValue)
                    {
                        today = items.Settings.PeriodEnd.Value;
                    }
                    // Rebate display is decided once per load. It is on only if the cost center
                    // has an integrated care contract on that date with either of the two software
                    // functions; without Settings it stays off.
                    IntegratedCareContract integratedCareContract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(items.Settings.CostCenterID, items.Settings.ContractName, today);
                    rebatesShown = integratedCareContract != null && (integratedCareContract.hasSoftwareFunction(items.Settings.CostCenterID, "VSST539") || integratedCareContract.hasSoftwareFunction(items.Settings.CostCenterID, "VSST540"));
                }
                // The table name and column keys must match those UltraGrid_InitializeLayout looks
                // up. pricevalue and patientpaymentvalue are the int sort keys behind the text
                // columns price and patientpayment.
                System.Data.DataTable dataTable = new System.Data.DataTable("content");
                dataTable.Columns.Add("name", typeof(string));
                dataTable.Columns.Add("pcn", typeof(string));
                dataTable.Columns.Add("size", typeof(string));
                dataTable.Columns.Add("packageamount", typeof(string));
                dataTable.Columns.Add("price", typeof(string));
                dataTable.Columns.Add("pricevalue", typeof(int));
                dataTable.Columns.Add("patientpayment", typeof(string));
                dataTable.Columns.Add("patientpaymentvalue", typeof(int));
                dataTable.Columns.Add("amount", typeof(int));
                int packageCount = (items == null || items.Items == null ? 0 : items.Items.Length);
                for (int i = 0; i < packageCount; i++)
                {
                    Package package = items.Items[i];
                    if (package != null)
                    {
                        System.Data.DataRow dataRow = dataTable.NewRow();
                        dataRow["name"] = package.ShortName;
                        dataRow["pcn"] = package.PCN;
                        dataRow["size"] = package.Size;
                        dataRow["packageamount"] = package.PackageAmount;
                        // Amounts arrive as integer cents: PatientPayment 1250 becomes 12.5 and is
                        // formatted as currency in the current UI culture. Exactly 0 shows the
                        // SR.Free text instead, while patientpaymentvalue still stores 0 for
                        // sorting.
                        dataRow["patientpayment"] = (package.PatientPayment == 0 ? SR.Free : (package.PatientPayment / 100f).ToString("c", CultureInfo.CurrentUICulture));
                        dataRow["patientpaymentvalue"] = package.PatientPayment;
                        dataRow["amount"] = package.Amount;
                        // A rebated package shows SR.Rebated only when rebates are on, and its
                        // sort value is forced to 0. Otherwise the price is formatted like the
                        // payment, so 499 cents shows as 4.99 in the UI culture's currency.
                        if (rebatesShown && package.Rebated)
                        {
                            dataRow["price"] = SR.Rebated;
                            dataRow["pricevalue"] = 0;
                        }
                        else
                        {
                            dataRow["price"] = (package.Price / 100f).ToString("c", CultureInfo.CurrentUICulture);
                            dataRow["pricevalue"] = package.Price;
                        }
                        dataTable.Rows.Add(dataRow);
                    }
                }
                // Binding the new table replaces whatever rows the grid showed before.
                this.ultraGrid.DataSource = dataTable;
            }
            catch (Exception exception)
            {
                throw exception;
            }
            finally
            {
                this.Cursor = this.DefaultCursor;
            }
        }

        /// <summary>
        /// Releases the component container, if any, before the base control's own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Applies the resources stored under "$this" for this type and sets font-based scaling.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrequentPackagesControl));
            this.SuspendLayout();
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "FrequentPackagesControl";
            this.ResumeLayout(false);
        }
    }
}
