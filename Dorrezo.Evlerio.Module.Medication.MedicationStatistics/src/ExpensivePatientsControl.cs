/*
 * Shows patients in the inherited grid, one row per non-null patient, with costs formatted as
 * currency text and the raw cents kept in a hidden integer column that the costs column's comparer
 * is built with. When the grid lays out the band named content, it sets column captions, attaches
 * that comparer, sorts by costs descending, hides the raw column, auto-sizes the columns and
 * styles the rows. Load rejects a null collection or a null Items array before building the table.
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
    public class ExpensivePatientsControl : AbstractStatisticsControl, IExpensivePatientsControl, IPatientsControl
    {
        private IContainer components;

        public ExpensivePatientsControl()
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
                        case "patientnumber":
                            value = SR.ExpensivePatientsView_PatientNumber_Caption;
                            break;
                        case "name":
                            value = SR.ExpensivePatientsView_Name_Caption;
                            break;
                        case "firstname":
                            value = SR.ExpensivePatientsView_FirstName_Caption;
                            break;
                        case "dateofbirth":
                            value = SR.ExpensivePatientsView_DateOfBirth_Caption;
                            break;
                        case "street":
                            value = SR.ExpensivePatientsView_Street_Caption;
                            break;
                        case "zip":
                            value = SR.ExpensivePatientsView_ZIP_Caption;
                            break;
                        case "city":
                            value = SR.ExpensivePatientsView_City_Caption;
                            break;
                        case "costs":
                            value = SR.ExpensivePatientsView_Costs_Caption;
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
            // Sorting by costs descending puts the most expensive patient first.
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

        #region IExpensivePatientsControl implementation
        public void Load(PatientCollection items)
        {
            // Both checks run before the wait cursor is set, so an invalid argument leaves the
            // cursor unchanged.
            if (items == null)
            {
                throw new ArgumentNullException("items");
            }
            if (items.Items == null)
            {
                throw new ArgumentNullException("items.Items");
            }

            this.Cursor = Cursors.WaitCursor;
            try
            {
                DataTable tbl = new DataTable("content");
                tbl.Columns.Add("patientnumber", typeof(long));
                tbl.Columns.Add("name", typeof(string));
                tbl.Columns.Add("firstname", typeof(string));
                tbl.Columns.Add("dateofbirth", typeof(string));
                tbl.Columns.Add("street", typeof(string));
                tbl.Columns.Add("zip", typeof(string));
                tbl.Columns.Add("city", typeof(string));
                tbl.Columns.Add("costs", typeof(string));
                tbl.Columns.Add("costsvalue", typeof(int));

                for (int i = 0; i < items.Items.Length; i++)
                {
                    if( null != items.Items[ i ] )
                    { 
                        DataRow row = tbl.NewRow();
                        row["patientnumber"] = items.Items[ i ].Number;
                        row["name"] = items.Items[ i ].Name;
                        row["firstname"] = items.Items[ i ].FirstName;
                        // A null date string becomes empty, which the next line turns into
                        // 00.00.0000.
                        string dob = items.Items[ i ].DateOfBirthString ?? string.Empty;
                        // Digits are padded to eight and dots are inserted at index 4 and then at
                        // index 2, so the first insert does not shift the second: 1031985 becomes
                        // 01031985, then 0103.1985, then 01.03.1985; a string longer than eight
                        // keeps its length and still gets both dots.
                        dob = dob.PadLeft( 8, '0' ).Insert( 4, "." ).Insert( 2, "." );
                        row["dateofbirth"] = dob;
                        row["street"] = items.Items[ i ].Street;
                        row["zip"] = items.Items[ i ].ZIP;
                        row["city"] = items.Items[ i ].City;
                        // Costs are in cents: 4599 becomes 45.99 and is formatted as currency in
                        // the current UI culture.
                        row["costs"] = (items.Items[ i ].Costs / 100.0f).ToString("c", CultureInfo.CurrentUICulture);
                        // The unformatted cents are kept so the costs column can sort by number.
                        row["costsvalue"] = items.Items[ i ].Costs;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExpensivePatientsControl));
            this.SuspendLayout();
            // 
            // ExpensivePatientsControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ExpensivePatientsControl";
            this.ResumeLayout(false);

        }
    }
}
