/*
 * Reads and writes form templates, form instances, print settings and print jobs through SQL
 * Server stored procedures, and mirrors the medicament entries of prescription forms into a
 * prescription service. Templates are inserted top-down (template, print settings, sheets, pages,
 * elements), and each insert returns the id that the next level references. Instances are
 * serialised into one XML tree tagged with object hash codes and saved by a single procedure; the
 * returned ids are written back by matching those hash codes. Loading reads a DataSet whose table
 * order follows the requested flags and relinks elements by parent id. A nested PrintDocument
 * draws a loaded container scaled to the printer's paper.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Xml;

using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Beo.Medication;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Dal.Common;
using Dorrezo.Evlerio.Dal.Phr;

using Dorrezo.Common.Data;
using Dorrezo.Common.Services;

using SOLVORO.Evlerio.Services.Communication.Contract;
using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;
using PrescriptionType = Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.PrescriptionType;

namespace Dorrezo.Evlerio.Dal.Forms
{
    /// <summary>
    /// Every query goes through members inherited from DatabaseAccess: dbContext,
    /// ExecuteStoredProcedure and ExecuteStoredProcedures. Many public write methods first call
    /// dbContext.CheckRequiredTransaction, so callers are expected to open a transaction on the
    /// shared context before saving, updating or deleting. SaveFormularTemplate and the read
    /// methods do not make this call.
    /// </summary>
    public class FormularDatabaseAccess : DatabaseAccess
    {
        /// <summary>
        /// Cached prescription service. It is filled on first use of MpService and shared by all
        /// prescription methods of this instance.
        /// </summary>
        IMedicamentPrescriptionService _MpService;

        #region Members
        /// <summary>
		/// Property MpService:Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.IMedicamentPrescriptionService
		/// </summary>
		/// <returns>Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.IMedicamentPrescriptionService</returns>
		IMedicamentPrescriptionService MpService
		{
			// Resolves the service from ServiceManager with this object's dbContext on first
			// access and reuses it afterwards. A null result is not cached, so the lookup is tried
			// again on the next access. The sync and delete methods check for null first and then
			// return without error.
			get {
				if (_MpService == null)
				{		
					_MpService = ServiceManager.GetService<IMedicamentPrescriptionService>(dbContext);
				}

				return _MpService; 
			}
		}
        #endregion

        #region Constructors
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="dbContext">Database context</param>
		public FormularDatabaseAccess(DbContext dbContext) : base(dbContext) {}
		#endregion

        # region Methods : OuterWorld

        /// <summary>
        /// Turns a template definition into a FormularContainer and stores it through
        /// InsertFormularTemplate, returning the new template id. Page size and background image
        /// are not part of the definition; they are read from a throwaway instance of each page's
        /// control type, so every PageType needs a public parameterless constructor. The null check
        /// sits outside the try block and throws ArgumentNullException directly. Every later
        /// failure, including a missing constructor or a database error, arrives wrapped in
        /// FormularDatabaseException.
        /// </summary>
        public long SaveFormularTemplate(FormularTemplateDefiniton formularTemplateDef)
        {
            if (formularTemplateDef == null)
            {
                throw new ArgumentNullException("formularTemplateDef", SR.FormularDatabaseAccess_ArgumentNullException);
            }

            try
            {
                FormularContainer formulatTemplate = new FormularContainer();

                formulatTemplate.FormularTemplateName = formularTemplateDef.Name;
                formulatTemplate.FormularSize = formularTemplateDef.FormularSize;
                formulatTemplate.FormularType = formularTemplateDef.FormularType;
                // A fresh default print settings object is always attached, so
                // InsertFormularTemplate also writes a template print settings row for every
                // template saved through this method.
                formulatTemplate.PrintSettings = new FormularPrintSettings();

                // Sized to the number of sheet definitions. Sheets are added in definition order,
                // so the sheet rows are inserted in that order.
                List<FormularSheet> sheets = new List<FormularSheet>(formularTemplateDef.FormularSheetDefinitions.Count);

                // go sheet by sheet
                foreach (FormularTemplateSheetDefinition tsd in formularTemplateDef.FormularSheetDefinitions)
                {
                    FormularSheet formulatTemplateSheet = new FormularSheet();

                    formulatTemplateSheet.SheetNumber = tsd.SheetNumber;

                    // build page queue
                    Dictionary<bool, FormularTemplatePageDefinition> sortedPageDefs = new Dictionary<bool, FormularTemplatePageDefinition>(2);
                    // Holds at most one front and one back page per sheet; a missing page is
                    // simply not created. The key carries the side, so the loop below places each
                    // page correctly whatever order the entries come back in.
                    if (tsd.FrontPage != null)
                    {
                        sortedPageDefs.Add(true, tsd.FrontPage);
                    }
                    if (tsd.BackPage != null)
                    {
                        sortedPageDefs.Add(false, tsd.BackPage);
                    }

                    // go page by page
                    foreach (KeyValuePair<bool, FormularTemplatePageDefinition> ppair in sortedPageDefs)
                    {
                        bool isFrontPage = ppair.Key;
                        FormularTemplatePageDefinition ptd = ppair.Value;

                        FormularPage formulatTemplatePage = new FormularPage();

                        if (isFrontPage)
                        {
                            formulatTemplateSheet.FrontPage = formulatTemplatePage;
                        }
                        else
                        {
                            formulatTemplateSheet.BackPage = formulatTemplatePage;
                        }

                        // The control is built only to read its design-time Size and
                        // BackgroundImage. GetConstructor with an empty type array returns null
                        // when the type has no public parameterless constructor, and the chained
                        // Invoke then throws NullReferenceException, which the outer catch wraps.
                        Control patientFormzControl = (System.Windows.Forms.Control)ptd.PageType.GetConstructor(new Type[] { }).Invoke(new object[] { });

                        formulatTemplatePage.Size = patientFormzControl.Size;
                        formulatTemplatePage.BackgroundImage = patientFormzControl.BackgroundImage;
                        // Stored as ControlClassName and written to the page row's @className
                        // parameter by InsertFormularTemplatePage.
                        formulatTemplatePage.ControlClassName = ptd.PageType.FullName;
                        formulatTemplatePage.IsLandscape = ptd.IsLandscape;
                        // The page's element list is taken from the definition as is.
                        // InsertFormularTemplatePage walks it, and InsertFormularTemplateElement
                        // recurses into each element's ChildElements.
                        formulatTemplatePage.Elements = ptd.Elements;
                    }

                    sheets.Add(formulatTemplateSheet);
                }

                formulatTemplate.FormularSheets = sheets.ToArray();

                // All inserts happen inside InsertFormularTemplate. The container's objects
                // receive their database ids as a side effect, although only the template id is
                // returned.
                long formularTemplateID = this.InsertFormularTemplate(formulatTemplate);

                return formularTemplateID;

            }
            catch (Exception ex)
            {
                // The original exception is kept as the inner exception; the message comes from
                // the resource used for this save failure.
                throw new FormularDatabaseException(SR.FormularDatabaseAccess_SaveFormInstanceFailed, ex);
            }
        }        

        /// <summary>
		/// Saves a new form template in the database, replacing obsolete templates of the same name.
		/// </summary>
		/// <param name="formularTemplate">Type FormularTemplate.</param>
		private long InsertFormularTemplate(FormularContainer formularTemplate)
		{
            if (formularTemplate == null)
            {
                throw new ArgumentNullException("formularTemplate");
            }

            // The obsolete-template cleanup and the insert each get their own @name parameter
            // object carrying the same template name, so the two StoredProcedure objects never
            // share a SqlParameter instance.
            SqlParameter name = new SqlParameter("@name", DbType.AnsiString);
            name.Value = formularTemplate.FormularTemplateName;

            // NonQuery, so its result slot is ignored. It is listed first in the batch below, so
            // the cleanup for this name runs before the new template row is inserted.
            StoredProcedure deleteObsoleteFormTemplates = new StoredProcedure("sp_DeleteObsoleteFormTemplates", name, StoredProcedureExecutionType.NonQuery);

            // START save of the formularTemplate in database. If it's not save successfully then an exception is thrown.
            SqlParameter nameSqlParam = new SqlParameter("@name", DbType.AnsiString);
            nameSqlParam.Value = formularTemplate.FormularTemplateName;

            SqlParameter classNameSqlParam = new SqlParameter("@className", DbType.AnsiString);
            classNameSqlParam.Value = formularTemplate.ClassName;

            SqlParameter formSizeSqlParam = new SqlParameter("@formSize", DbType.Int32);
            formSizeSqlParam.Value = formularTemplate.FormularSize;

            SqlParameter isDeletedSqlParam = new SqlParameter("@isDeleted", DbType.Boolean);
            isDeletedSqlParam.Value = formularTemplate.IsDeleted;

            SqlParameter formTypeSqlParam = new SqlParameter("@formType", DbType.Int32);
            formTypeSqlParam.Value = formularTemplate.FormularType;

            // Scalar execution: the procedure's single returned value is taken as the new template
            // id.
            StoredProcedure insertFormTemplate = new StoredProcedure("sp_InsertFormTemplate", new SqlParameter[] { nameSqlParam, classNameSqlParam, formSizeSqlParam, isDeletedSqlParam, formTypeSqlParam }, StoredProcedureExecutionType.Scalar);

            // Both procedures run in one call and the results are read by position: index 0 for
            // the cleanup and index 1 for the insert. Reordering this array also requires changing
            // the index used below.
            object[] results = this.ExecuteStoredProcedures(new StoredProcedure[] { deleteObsoleteFormTemplates, insertFormTemplate });

            // save the printsettings if there are any. It must happen after the form template because the id FormularTemplateID is 
            // necessary to save the printsettings
            long formTemplateID = (long)results[1];
            // Stored on the container before the children are written, so the in-memory object
            // matches the new row.
            formularTemplate.FormularTemplateID = formTemplateID;
            if (formularTemplate.PrintSettings != null)
            {
                // Print settings and their printer settings reference the template id, which only
                // exists after the insert above.
                long formaTemplPrintSettingsID = InsertFormularTemplatePrintSettings(formularTemplate.PrintSettings, formTemplateID);
                // we do not need the id of the formular template printsettings
            }
            
            // save the sheets
            foreach (FormularSheet formularTemplSheet in formularTemplate.FormularSheets)
            {
                // FormularSheets must be non-null, because foreach over a null array throws
                // NullReferenceException. Each sheet inserts its own pages and elements before the
                // next sheet starts.
                long formTemplSheetID = InsertFormularTemplateSheet(formularTemplSheet, formTemplateID);
                //here no ID is needed
            }

            return formTemplateID;
		}

		
		/// <summary>
		/// Saves a new FormTemplateSheet in the database.
		/// </summary>
		/// <param name="formularTemplSheet">Type FormularTemplateSheet.</param>
		/// <param name="formularTemplID">Type int.</param>
		private long InsertFormularTemplateSheet(FormularSheet formularTemplSheet, long formularTemplID)
		{
            if (formularTemplSheet == null)
            {
                throw new ArgumentNullException("formularTemplSheet");
            }

            // The parent id is written into the sheet object first and then read back for the
            // parameter, so the object and the row agree.
            formularTemplSheet.FormularTemplateID = formularTemplID;

            SqlParameter formTemplateIDSqlParam = new SqlParameter("@formTemplateID", DbType.Int64);
            formTemplateIDSqlParam.Value = formularTemplSheet.FormularTemplateID;

            SqlParameter sheetNumberSqlParam = new SqlParameter("@sheetNumber", DbType.Int32);
            sheetNumberSqlParam.Value = formularTemplSheet.SheetNumber;

            StoredProcedure insertFormTemplateSheet = new StoredProcedure("sp_InsertFormTemplateSheet", new SqlParameter[] { formTemplateIDSqlParam, sheetNumberSqlParam }, StoredProcedureExecutionType.Scalar);

            // The scalar result is unboxed as Int64. The new sheet id is the foreign key for the
            // pages inserted below.
            long formularTemplateSheetID = (long)this.ExecuteStoredProcedure(insertFormTemplateSheet);

            // list of pages which exist
            List<FormularPage> pages = new List<FormularPage>(2);
            if (formularTemplSheet.FrontPage != null)
            {
                pages.Add(formularTemplSheet.FrontPage);
            }
            if (formularTemplSheet.BackPage != null)
            {
                pages.Add(formularTemplSheet.BackPage);
            }
            
            // save the sheet pages
            foreach (FormularPage pageTempl in pages.ToArray())
            {
                long id = InsertFormularTemplatePage(pageTempl, formularTemplateSheetID);
                // we do not need the id
            }

            return formularTemplateSheetID;
        }
		
		/// <summary>
		/// Saves a new FormTemlateSheetPage in the database.
		/// </summary>
		/// <param name="formularTemplPage">Type FormularTemplateSheetPage.</param>
		/// <param name="formularTemplSheetID">Type int.</param>
		private long InsertFormularTemplatePage(FormularPage formularTemplPage, long formularTemplSheetID)
		{
            if (formularTemplPage == null)
            {
                throw new ArgumentNullException("formularTemplPage");
            }

            // Links the page to its sheet in memory before the parameters are built from the
            // object.
            formularTemplPage.FormularTemplateSheetID = formularTemplSheetID;

            SqlParameter isFrontPageSqlParam = new SqlParameter("@isFrontPage", DbType.Boolean);
            isFrontPageSqlParam.Value = formularTemplPage.IsFrontPage;

            SqlParameter formTemplateSheetIDSqlParam = new SqlParameter("@formTemplateSheetID", DbType.Int64);
            formTemplateSheetIDSqlParam.Value = formularTemplPage.FormularTemplateSheetID;

            SqlParameter backgroundImageSqlParam = new SqlParameter("@backgroundImage", DbType.Binary);
            // A page without a background image sends a zero-length byte array, so the binary
            // parameter always carries a value.
            backgroundImageSqlParam.Value = formularTemplPage.SerializedBackgroundImage ?? new byte[0];

            SqlParameter classNameSqlParam = new SqlParameter("@className", DbType.AnsiString);
            classNameSqlParam.Value = formularTemplPage.ControlClassName;

            SqlParameter sizeSqlParam = new SqlParameter("@size", DbType.Xml);
            // Size goes to an Xml-typed parameter in its serialized form. ExtractTemplatePages
            // reads the same column back into SerializedSize.
            sizeSqlParam.Value = formularTemplPage.SerializedSize;

            SqlParameter islandscapeSqlParam = new SqlParameter("@isLandscape", DbType.Boolean);
            islandscapeSqlParam.Value = formularTemplPage.IsLandscape;

            StoredProcedure insertFormTemplatePage = new StoredProcedure("sp_InsertFormTemplatePage", new SqlParameter[] { isFrontPageSqlParam, formTemplateSheetIDSqlParam, backgroundImageSqlParam, classNameSqlParam, sizeSqlParam, islandscapeSqlParam }, StoredProcedureExecutionType.Scalar);

            long formularTemplatePageID = (long)this.ExecuteStoredProcedure(insertFormTemplatePage);

            // Set before the elements are inserted, because each element takes this id as its page
            // foreign key.
            formularTemplPage.FormularTemplatePageID = formularTemplatePageID;

            // save the page elements
            foreach (FormularElement elementTempl in formularTemplPage.Elements)
            {
                // Only top-level elements are iterated here. Nested elements are inserted by
                // InsertFormularTemplateElement's own recursion, all under this same page id.
                long formularTemplElementID = InsertFormularTemplateElement(elementTempl, formularTemplatePageID);
                // we do not need the id
            }

            return formularTemplatePageID;
        }
		
		/// <summary>
		/// Inserts one element row, then its print settings, then each child. Before recursing it
		/// sets the child's ParentFormularTemplateElementID to the id just returned, so a parent
		/// row always exists before any child row points at it. Example: a root inserted as 40
		/// gives its child parent 40; if that child becomes 41, its own child gets parent 41, and
		/// all three share formularTemplPageID. Top-level elements keep whatever parent id they
		/// already carry.
		/// </summary>
		private long InsertFormularTemplateElement(FormularElement formularTemplElement, long formularTemplPageID)
		{
            if (formularTemplElement == null)
            {
                throw new ArgumentNullException("formularTemplElement");
            }

            formularTemplElement.FormularTemplatePageID = formularTemplPageID;

            SqlParameter nameSqlParam = new SqlParameter("@name", DbType.AnsiString);
            nameSqlParam.Value = formularTemplElement.Name;

            SqlParameter classNameSqlParam = new SqlParameter("@className", DbType.AnsiString);
            classNameSqlParam.Value = formularTemplElement.ClassName;

            SqlParameter formTemplatePageIDSqlParam = new SqlParameter("@formTemplatePageID", DbType.Int64);
            formTemplatePageIDSqlParam.Value = formularTemplElement.FormularTemplatePageID;

            SqlParameter locationSqlParam = new SqlParameter("@location", DbType.Xml);
            locationSqlParam.Value = formularTemplElement.SerializedLocation;

            SqlParameter parentFormTemplateElementIDSqlParam = new SqlParameter("@parentFormTemplateElementID", DbType.Int64);
            parentFormTemplateElementIDSqlParam.Value = formularTemplElement.ParentFormularTemplateElementID;

            SqlParameter typeSqlParam = new SqlParameter("@type", DbType.Int32);
            typeSqlParam.Value = formularTemplElement.Type;

            StoredProcedure insertFormTemplateElement = new StoredProcedure("sp_InsertFormTemplateElement", new SqlParameter[] { nameSqlParam, classNameSqlParam, formTemplatePageIDSqlParam, locationSqlParam, parentFormTemplateElementIDSqlParam, typeSqlParam }, StoredProcedureExecutionType.Scalar);

            // The new element id is written back to the object and used both as the print settings
            // key and as the children's parent id.
            long forumTemplElementID = (long)this.ExecuteStoredProcedure(insertFormTemplateElement);

            formularTemplElement.FormularTemplateElementID = forumTemplElementID;

            // save the element printsettings
            if (formularTemplElement.PrintSettings != null)
            {
                // Print settings are optional per element. The returned id is not needed by the
                // caller.
                long id = InsertFormularTemplateElementPrintSettings(formularTemplElement.PrintSettings, forumTemplElementID);
                // we do not need the id
            }

            // save the element child elements
            foreach (FormularElement elementTempl in formularTemplElement.ChildElements)
            {
                // Must happen before the recursive call, which reads
                // ParentFormularTemplateElementID into @parentFormTemplateElementID.
                elementTempl.ParentFormularTemplateElementID = forumTemplElementID;
                InsertFormularTemplateElement(elementTempl, formularTemplPageID);
            }

            return forumTemplElementID;
		}
		
		/// <summary>
		/// Saves the print settings of a form template element in the database.
		/// </summary>
		/// <param name="formularTemplElementPrintSettings"></param>
		/// <param name="formularTemplElementID"></param>
		private long InsertFormularTemplateElementPrintSettings(FormularElementPrintSettings formularTemplElementPrintSettings, long formularTemplElementID)
		{
            if (formularTemplElementPrintSettings == null)
            {
                throw new ArgumentNullException("formularTemplElementPrintSettings");
            }

            // The element id is stored on the settings object, so the row and the object share the
            // foreign key.
            formularTemplElementPrintSettings.FormularTemplateElementID = formularTemplElementID;

            // START save of the formularTemplElementPrintSettings in database. If it's not save successfully then an exception is thrown.
            SqlParameter locationSqlParam = new SqlParameter("@location", DbType.Xml);
            locationSqlParam.Value = formularTemplElementPrintSettings.SerializedPrintLocation;

            SqlParameter fontNameSqlParam = new SqlParameter("@fontName", DbType.AnsiString);
            fontNameSqlParam.Value = formularTemplElementPrintSettings.FontName;

            SqlParameter fontSizeSqlParam = new SqlParameter("@fontSize", DbType.Decimal);
            fontSizeSqlParam.Value = formularTemplElementPrintSettings.FontSize;

            SqlParameter fontWeightSqlParam = new SqlParameter("@fontWeight", DbType.AnsiString);
            fontWeightSqlParam.Value = formularTemplElementPrintSettings.FontWeight;

            SqlParameter fontStyleSqlParam = new SqlParameter("@fontStyle", DbType.AnsiString);
            fontStyleSqlParam.Value = formularTemplElementPrintSettings.FontStyle;

            SqlParameter printTextSqlParam = new SqlParameter("@printText", DbType.Boolean);
            printTextSqlParam.Value = formularTemplElementPrintSettings.PrintElementText;

            SqlParameter formularTemplateElementIDSqlParam = new SqlParameter("@formTemplateElementID", DbType.Int64);
            formularTemplateElementIDSqlParam.Value = formularTemplElementPrintSettings.FormularTemplateElementID;

            SqlParameter printAreaSqlParam = new SqlParameter("@printArea", DbType.Xml);
            printAreaSqlParam.Value = formularTemplElementPrintSettings.SerializedPrintArea;

            SqlParameter alignmentSqlParam = new SqlParameter("@alignment", DbType.Int32);
            alignmentSqlParam.Value = formularTemplElementPrintSettings.Alignment;

            StoredProcedure insertFormularTemplateElementPrintSettings = new StoredProcedure("sp_InsertFormTemplateElementPrintSettings", new SqlParameter[] { locationSqlParam, fontNameSqlParam, fontSizeSqlParam, fontWeightSqlParam, fontStyleSqlParam, printTextSqlParam, formularTemplateElementIDSqlParam, printAreaSqlParam, alignmentSqlParam }, StoredProcedureExecutionType.Scalar);

            // The id is returned to the caller only. This method does not store it on the settings
            // object, whereas the template print settings insert does.
            long formularTemplatetElementPrintSettingsID = (long)this.ExecuteStoredProcedure(insertFormularTemplateElementPrintSettings);

            return formularTemplatetElementPrintSettingsID;
		}

		/// <summary>
		/// Creates a new form template print setting in the database and sets the id of the print settings.
		/// </summary>
		/// <param name="formularPrintSettings"></param>
		/// <param name="formularTemplID"></param>
		private long InsertFormularTemplatePrintSettings(FormularPrintSettings formularPrintSettings, long formularTemplID)
		{
            if (formularPrintSettings == null)
            {
                throw new ArgumentNullException("formularPrintSettings");
            }

            // Links the settings to the template in memory; the parameter below reads the id from
            // the object.
            formularPrintSettings.FormularTemplateID = formularTemplID;

            // START save of the formTemplPrintSetting in database. If it's not save successfully then an exception is thrown.
            SqlParameter fontNameSqlParam = new SqlParameter("@fontName", DbType.AnsiString);
            fontNameSqlParam.Value = formularPrintSettings.FontName;

            SqlParameter fontSizeSqlParam = new SqlParameter("@fontSize", DbType.Decimal);
            fontSizeSqlParam.Value = formularPrintSettings.FontSize;

            SqlParameter fontWeightSqlParam = new SqlParameter("@fontWeight", DbType.AnsiString);
            fontWeightSqlParam.Value = formularPrintSettings.FontWeight;

            SqlParameter fontStyleSqlParam = new SqlParameter("@fontStyle", DbType.AnsiString);
            fontStyleSqlParam.Value = formularPrintSettings.FontStyle;

            SqlParameter printBackgroundImageSqlParam = new SqlParameter("@printBackgroundImage", DbType.Boolean);
            printBackgroundImageSqlParam.Value = formularPrintSettings.PrintBackground;

            SqlParameter formTemplateIDSqlParam = new SqlParameter("@formTemplateID", DbType.Int64);
            formTemplateIDSqlParam.Value = formularPrintSettings.FormularTemplateID;

            SqlParameter diagnosisTextKVSqlParam = new SqlParameter("@diagnosisTextKV", DbType.Int32);
            diagnosisTextKVSqlParam.Value = formularPrintSettings.DiagnosisTextKV;

            SqlParameter diagnosisTextBGSqlParam = new SqlParameter("@diagnosisTextBG", DbType.Int32);
            diagnosisTextBGSqlParam.Value = formularPrintSettings.DiagnosisTextBG;

            SqlParameter diagnosisTextPrivSqlParam = new SqlParameter("@diagnosisTextPriv", DbType.Int32);
            diagnosisTextPrivSqlParam.Value = formularPrintSettings.DiagnosisTextPriv;

            SqlParameter standardOutputDevice = new SqlParameter("@standardOutputDevice", DbType.Int32);
            standardOutputDevice.Value = formularPrintSettings.StandardOutputDevice;

            SqlParameter printStamp = new SqlParameter("@printStamp", DbType.Boolean);
            printStamp.Value = formularPrintSettings.PrintStamp;

            SqlParameter printDate = new SqlParameter("@printDate", DbType.Boolean);
            printDate.Value = formularPrintSettings.PrintDate;

            StoredProcedure insertFormularTemplatePrintSettings = new StoredProcedure("sp_InsertFormTemplatePrintSettings", new SqlParameter[] { fontNameSqlParam, fontSizeSqlParam, fontWeightSqlParam, fontStyleSqlParam, printBackgroundImageSqlParam, formTemplateIDSqlParam, diagnosisTextKVSqlParam, diagnosisTextBGSqlParam, diagnosisTextPrivSqlParam, standardOutputDevice, printStamp, printDate }, StoredProcedureExecutionType.Scalar);

            // returns the id
            long formTemplPrintID = (long)this.ExecuteStoredProcedure(insertFormularTemplatePrintSettings);
            // Stored on the object before the printer settings loop, whose rows reference this id.
            formularPrintSettings.FormularTemplatePrintSettingsID = formTemplPrintID;

            // Only the dictionary values are written; the string keys are not passed to the
            // procedure. Each value becomes its own printer settings row under formTemplPrintID.
            foreach (KeyValuePair<string, FormularPrinterSettings> keyvalue in formularPrintSettings.PrinterSettings)
            {
                //over all printer settings of current template print setting
                InsertFormularTemplatePrinterSettings(keyvalue.Value, formTemplPrintID);
                // we do not need the id
            }

            return formTemplPrintID;
		}

		/// <summary>
		/// Inserts one printer-specific settings row under a template print settings id and stores
		/// the new id on the object. Margins, paper size, paper sources and the selected source
		/// travel as XML strings taken from the object's Serialized properties.
		/// UpdateFormularTemplatePrinterSettings also uses this method for entries that have no id
		/// yet.
		/// </summary>
		private long InsertFormularTemplatePrinterSettings(FormularPrinterSettings formTemplPrinterSettings, long formTemplPrintID)
		{
            if (formTemplPrinterSettings == null)
            {
                throw new ArgumentNullException("formTemplPrinterSettings");
            }

            formTemplPrinterSettings.FormularTemplatePrintSettingsID = formTemplPrintID;

            SqlParameter formularTemplatePrintSettingsIDSqlParam = new SqlParameter("@formTemplatePrintSettingsID", DbType.Int64);
            formularTemplatePrintSettingsIDSqlParam.Value = formTemplPrinterSettings.FormularTemplatePrintSettingsID;

            SqlParameter deviationLeftCornerSqlParam = new SqlParameter("@deviationLeftCorner", DbType.Int32);
            deviationLeftCornerSqlParam.Value = formTemplPrinterSettings.DeviationLeftCorner;

            SqlParameter deviationUpCornerSqlParam = new SqlParameter("@deviationUpCorner", DbType.Int32);
            deviationUpCornerSqlParam.Value = formTemplPrinterSettings.DeviationUpCorner;

            SqlParameter marginsSqlParam = new SqlParameter("@margins", DbType.Xml);
            marginsSqlParam.Value = formTemplPrinterSettings.SerializedMargins;

            SqlParameter printerNameSqlParam = new SqlParameter("@printerName", DbType.AnsiString);
            printerNameSqlParam.Value = formTemplPrinterSettings.PrinterName;

            SqlParameter landscapeOrientationSqlParam = new SqlParameter("@landscapeOrientation", DbType.Boolean);
            landscapeOrientationSqlParam.Value = formTemplPrinterSettings.LandscapeOrientation;

            SqlParameter paperSizeSqlParam = new SqlParameter("@paperSize", DbType.Xml);
            paperSizeSqlParam.Value = formTemplPrinterSettings.SerializedSelectedPaperSize;

            SqlParameter paperSourcesSqlParam = new SqlParameter("@paperSources", DbType.Xml);
            paperSourcesSqlParam.Value = formTemplPrinterSettings.SerializedPaperSources;

            SqlParameter paperSourceSqlParam = new SqlParameter("@paperSource", DbType.Xml);
            paperSourceSqlParam.Value = formTemplPrinterSettings.SerializedSelectedPaperSource;

            SqlParameter isStationPrinterSqlParam = new SqlParameter("@isStationPrinter", DbType.Boolean);
            isStationPrinterSqlParam.Value = formTemplPrinterSettings.IsStationPrinter;

            StoredProcedure insertFormTemplatePrinterSettings = new StoredProcedure("sp_InsertFormTemplatePrinterSettings", new SqlParameter[] { formularTemplatePrintSettingsIDSqlParam, deviationLeftCornerSqlParam, deviationUpCornerSqlParam, marginsSqlParam, printerNameSqlParam, landscapeOrientationSqlParam, paperSizeSqlParam, paperSourcesSqlParam, paperSourceSqlParam, isStationPrinterSqlParam }, StoredProcedureExecutionType.Scalar);
            long formTemplPrinterSettingsID = (long)this.ExecuteStoredProcedure(insertFormTemplatePrinterSettings);
            formTemplPrinterSettings.FormularTemplatePrinterSettingsID = formTemplPrinterSettingsID;

            return formTemplPrinterSettingsID;
		}
		
		#endregion Methods : OuterWorld

        /// <summary>
        /// Saves a prescription formular instance together with its patient record entry.
        /// </summary>
        /// <param name="entry">Must be not null.</param>
        /// <returns>Not null.</returns>
        private PatientRecordEntry SaveFormularInstanceHistoricPrescription(PatientRecordEntry entry)
		{
            if (entry == null)
            {
                throw new ArgumentNullException("entry");
            }

            // The transaction requirement is checked before anything is read or written, as in the
            // other save paths.
            dbContext.CheckRequiredTransaction();

            // A detail of any other type yields null through the as-cast and is reported as a null
            // argument named formularInstanceData.
            FormularContainer formularInstanceData = entry.EntryDetail as FormularContainer;

            if (formularInstanceData == null)
            {
                throw new ArgumentNullException("formularInstanceData");
            }

            // A container without an instance id has never been stored. Its system entry type is
            // derived from the template name, and the patient record entry gets the matching entry
            // type before the instance is created.
            if (!formularInstanceData.FormularInstanceID.HasValue)
            {
                formularInstanceData.SystemEntryType = GetSystemEntryTypeFromFormularInstance(formularInstanceData);

                // the entrytype must be known
                EntryTypeDataAccess entryTypeDataAccess = new EntryTypeDataAccess(this.dbContext);

                // EntryTypeDataAccess is built on this same dbContext.
                entry.EntryType = entryTypeDataAccess.GetEntryTypeBySystemEntryType(formularInstanceData.SystemEntryType);
                // creating
                this.SaveFormularInstance(formularInstanceData);
            }
            else 
            {
                // For an already stored RawPatientHeader form nothing is saved, and the entry
                // passed in is returned unchanged. New instances of that template do not reach
                // this check and go through the creating branch instead.
                if (String.Compare(formularInstanceData.FormularTemplateName, FormularTemplateName.RawPatientHeader) == 0)
                {
                    // do not save blankopatientenkopf in patient record
                    return entry;
                }

                // Refresh entry
                PatientRecordEntryDataAccess patientRecordEntryDataAccess = new PatientRecordEntryDataAccess(this.dbContext);
                // The caller's entry object is replaced by the stored one, found by instance id
                // and by the container's current SystemEntryType, which this branch does not
                // recompute. The UserId, CostCenterId and CareProviderId passed to
                // SaveFormularPrescriptions below therefore come from the stored entry.
                entry = patientRecordEntryDataAccess.GetPatientRecordEntryByIdEntryDetail(formularInstanceData.FormularInstanceID.Value, formularInstanceData.SystemEntryType);

                // The same text becomes the short text, the long text and the instance
                // description, so all three stay in step for updated prescriptions.
                string detailText = formularInstanceData.ToPatientRecordString();
                entry.DetailTextShort = detailText;
                entry.DetailText = detailText;
                formularInstanceData.FormularInstanceDescription = detailText;

                // A prescription that was already printed or exported is not modified in place.
                // Clearing the instance id, the modification date and both output dates makes
                // SaveFormularInstance send -1 as the id. The entry id is set to -1 as well, so
                // both are saved again without their old ids.
                if (formularInstanceData.PrintDate != null || formularInstanceData.EgkExportDate != null)
                {
                    // already printed or exported: remove formular instance id and dates to save a new instance
                    formularInstanceData.FormularInstanceID = null;
                    formularInstanceData.ModificationDate = null;

                    formularInstanceData.EgkExportDate = null;
                    formularInstanceData.PrintDate = null;

                    entry.IdEntry = -1;

                    this.SaveFormularInstance(formularInstanceData);
                }
                else
                {
                    // updating
                    this.UpdateFormularInstance(formularInstanceData, true);
                }
            }

            // saving the nhist entry
            entry.EntryDetail = formularInstanceData;
            // SaveEntry returns an array, and its first value is taken as the entry id, both for a
            // new entry and for an updated one.
            entry.IdEntry = new PatientRecordEntryDataAccess(this.dbContext).SaveEntry(entry)[0];

            // save a prescription without calling UpdateFormularInstance because it's already called
            SaveFormularPrescriptions(new FormularContainer[] { formularInstanceData }, entry.UserId, entry.CostCenterId, entry.CareProviderId);

            // For an updated instance this is the stored entry loaded above, not the object the
            // caller passed in.
            return entry;
        }

        /// <summary>
        /// Saves a formular instance together with its patient record entry.
        /// </summary>
        /// <param name="entry">Must be not null.</param>
        /// <returns>Not null.</returns>
        public PatientRecordEntry SaveFormularInstanceHistoric(PatientRecordEntry entry) {

            if (entry == null) {

                throw new ArgumentNullException("entry");
            }

            FormularContainer formularInstanceData = entry.EntryDetail as FormularContainer;

            if (formularInstanceData == null) {

                throw new ArgumentNullException("formularInstanceData");
            }

            this.dbContext.CheckRequiredTransaction();

            // different creation processes for prescriptions and other formulars
            if (formularInstanceData.IsAnyPrescription) {

                return SaveFormularInstanceHistoricPrescription(entry);

            } else {

                // Recomputed on every save of a non-prescription form, so a changed template name
                // also changes the entry type.
                formularInstanceData.SystemEntryType = GetSystemEntryTypeFromFormularInstance(formularInstanceData);

                // the entrytype must be known
                EntryTypeDataAccess entryTypeDataAccess = new EntryTypeDataAccess(this.dbContext);

                entry.EntryType = entryTypeDataAccess.GetEntryTypeBySystemEntryType(formularInstanceData.SystemEntryType);

                // Solves the problem of overriding the print date which appears after refreshing
                // the development view in forms

                bool equalDates = false;

                // equalDates stays false for a new instance, which therefore always takes the save
                // branch below.
                if (formularInstanceData.FormularInstanceID != null) {

                    if (formularInstanceData.ModificationDate != null) {

                        // Only calendar days in local time are compared. A form modified at 23:59
                        // and saved again at 00:01 counts as a different day and takes the save
                        // branch.
                        equalDates = DateTime.Now.Date.CompareTo(((DateTime)formularInstanceData.ModificationDate).Date) == 0;

                    } else {

                        // Without a modification date the creation date decides, so a form created
                        // today and never modified is updated in place.
                        equalDates = DateTime.Now.Date.CompareTo(((DateTime)formularInstanceData.CreationDate).Date) == 0;
                    }
                }

                if (equalDates == false) {

                    // Create a new version
                    if (formularInstanceData.FormularInstanceID == null) {

                        SaveFormularInstance(formularInstanceData);
                    
                    } else {

                        // Set the original formular instace id
                        if (formularInstanceData.IsOriginal) {

                            // For an original form, the current id is kept as
                            // OriginalFormularInstanceID before saving; that value goes into the
                            // XML as the originalid attribute.
                            formularInstanceData.OriginalFormularInstanceID = formularInstanceData.FormularInstanceID;
                        }

                        // Set modification date to now
                        formularInstanceData.ModificationDate = DateTime.Now;
                        // The id is still set, so SaveFormularInstances sends this id rather than
                        // -1, together with the new modification date.
                        SaveFormularInstance(formularInstanceData);
                    }

                    // special case -> Blankopatientenkopf
                    if (String.Compare(FormularTemplateName.RawPatientHeader, formularInstanceData.FormularTemplateName) == 0) {

                        // The instance itself is saved, but entry.IdEntry stays as it was because
                        // no patient record entry is written.
                        Trace.WriteLine("Formulars of type 'Blankopatientenkopf' won't get connected to the patient health record.");

                    }
                    else {

                        // Save the patient record entry to his patient health record
                        PatientRecordEntryDataAccess patientRecordEntryDataAccess = new PatientRecordEntryDataAccess(this.dbContext);
                        // The first value returned by SaveEntry becomes the entry id.
                        entry.IdEntry = patientRecordEntryDataAccess.SaveEntry(entry)[0];
                    }
                }
                else {

                    // just update
                    this.UpdateFormularInstance(formularInstanceData, true);

                    // Refresh entry
                    PatientRecordEntryDataAccess patientRecordEntryDataAccess = new PatientRecordEntryDataAccess(this.dbContext);
                    // Reloaded after the update. FormularInstanceID has a value here, because
                    // equalDates can only be true for a stored instance.
                    entry = patientRecordEntryDataAccess.GetPatientRecordEntryByIdEntryDetail(formularInstanceData.FormularInstanceID.Value, formularInstanceData.SystemEntryType);
                    // Unlike the prescription path, only DetailText is refreshed here;
                    // DetailTextShort keeps its stored value.
                    entry.DetailText = formularInstanceData.ToPatientRecordString();

                    if (String.Compare(formularInstanceData.FormularTemplateName, FormularTemplateName.RawPatientHeader) == 0) {

                        // do not save blankopatientenkopf in patient record
                        return entry;

                    } else {

                        // Save the patient record entry to his patient health record
                        entry.IdEntry = patientRecordEntryDataAccess.SaveEntry(entry)[0];
                    }
                }

                return entry;
            }
        }

        /// <summary>
        /// Never call this method directly. 
        /// Always call SaveFormularInstanceHistoric to save the formular instance to the historic.
        /// </summary>
        /// <param name="formularInstanceData"></param>
        private void SaveFormularInstance(FormularContainer formularInstanceData)
		{
            // Ids assigned by SaveFormularInstances are written onto the very object passed in.
            // That is how callers such as SaveFormularInstanceHistoric see the new
            // FormularInstanceID afterwards.
            this.SaveFormularInstances(new FormularContainer[] { formularInstanceData });
		}

        /// <summary>
        /// Splits the given forms into those the prescription service does not know yet and those
        /// it already has, looking each up by its instance id as reference key, then creates or
        /// updates prescriptions per group. Both arrays keep the input's length, with null in
        /// unused slots, which the follow-up methods skip. Example: for forms [A id 7, B without
        /// id, C id 9] where only 9 is known, the new list is [A, null, null] and the known list is
        /// [null, null, C].
        /// </summary>
        internal void SaveFormularPrescriptions(FormularContainer[] formularInstances, long userID, long costCenterID, long careProviderID)
        {
            if (formularInstances == null)
            {
                throw new ArgumentNullException("formularInstances");
            }

            // Without a prescription service the whole sync is skipped silently.
            if (MpService == null)
            {
                return;
            }

            FormularContainer[] newformularInstances = new FormularContainer[formularInstances.Length];
            FormularContainer[] oldformularInstances = new FormularContainer[formularInstances.Length];
            for (int i = 0; i < formularInstances.Length; i++)
            {
                // Forms without an instance id cannot be looked up and land in neither list.
                if (formularInstances[i] == null || !formularInstances[i].FormularInstanceID.HasValue)
                {
                    continue;
                }
                GetFormularPrescriptionResponse getFormularPrescriptionResponse = MpService.GetPrescription(new GetFormularPrescriptionRequest() {
                    ReferenceKey = formularInstances[i].FormularInstanceID.Value.ToString() 
                });
                // Because && binds tighter than ||, this reads as "no response, or an unsuccessful
                // one". In either case the form is treated as having no prescription yet.
                if (getFormularPrescriptionResponse == null || getFormularPrescriptionResponse != null && getFormularPrescriptionResponse.IsSuccessful == false) {
                    newformularInstances[i] = formularInstances[i];
                } else {
                    oldformularInstances[i] = formularInstances[i];
                }
            }
            // Creates run first, then updates. Both methods receive the full-length arrays.
            InsertFormularPrescriptions(newformularInstances, userID, costCenterID, careProviderID);
            UpdateFormularPrescriptions(oldformularInstances);
        }

        /// <summary>
        /// Creates one receipt prescription per form that has at least one usable medicament
        /// element. An element counts when its Type is Medicament and its SerializedData
        /// deserialises to a PharmaceuticalOccurence. Packages, amounts, taking plans, metadata and
        /// element reference keys are built as parallel arrays in element order. Forms without any
        /// such element produce no request.
        /// </summary>
        private void InsertFormularPrescriptions(FormularContainer[] formularInstances, long userID, long costCenterID, long careProviderID)
        {
            if (formularInstances == null)
            {
                throw new ArgumentNullException("formularInstances");
            }

            if (MpService == null)
            {
                return;
            }

            this.dbContext.CheckRequiredTransaction();

            for (int i = 0; i < formularInstances.Length; i++)
            {
                if (formularInstances[i] == null || !formularInstances[i].FormularInstanceID.HasValue)
                {
                    continue;
                }

                FormularElement[] elements = formularInstances[i].GetAllElements();

                if (elements == null) { continue; }

                int packageCount = 0;
                // occurs is indexed like elements, so position j links an occurrence to the
                // element it came from.
                PharmaceuticalOccurence[] occurs = new PharmaceuticalOccurence[elements.Length];

                for (int j = 0; j < elements.Length; j++)
                {
                    // The assignment inside the condition only runs after the earlier tests pass,
                    // so non-medicament or empty elements leave their slot null. A deserialisation
                    // that returns null also leaves the slot null and is not counted.
                    if (elements[j] != null && 
                        elements[j].Type == FormularElementType.Medicament && 
                        String.IsNullOrEmpty(elements[j].SerializedData) == false &&
                        (occurs[j] = ContainerTools.DeserializeObjectFromXml<PharmaceuticalOccurence>(elements[j].SerializedData)) != null) {

                        packageCount++;
                    }
                }

                // A form with no usable medicament sends nothing to the service.
                if (packageCount < 1) {

                    continue;
                }

                // create packages and amounts to send
                Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.Package[] packages = new Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.Package[packageCount];
                int[] amounts = new int[packageCount];
                bool[] autIdems = new bool[packageCount];
                string[] takingPlans = new string[packageCount];
                MetaData[][] metaDatas = new MetaData[packageCount][];
                string[] packageReferenceKeys = new string[packageCount];
                
                // j walks all element positions and k fills the compact package arrays. Example:
                // elements [label, med1, text, med2] give occurs [null, o1, null, o2] and
                // packageCount 2; the loop fills slot 0 from position 1 and slot 1 from position
                // 3.
                for (int j = 0, k = 0; j < occurs.Length && k < packageCount; j++) {

                    if (occurs[j] == null) {

                        continue;
                    }

                    Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.Package package = ConvertOccurenceToPackage(occurs[j]);

                    if (package == null) {

                         continue;
                    }

                    packages[k] = package;

                    amounts[k] = occurs[j].Amount;

                    // A missing AutIdem value is treated as false.
                    autIdems[k] = occurs[j].AutIdem == null ? false : (bool)occurs[j].AutIdem;

                    takingPlans[k] = occurs[j].TakingPlan;

                    // The reference key is the element's instance id as text.
                    // ConvertOccurenceToReceiptMedication stores this same value as ReferenceKey
                    // metadata in the update path.
                    packageReferenceKeys[k] = elements[j] == null ? (-1).ToString() : elements[j].FormularInstanceElementID.ToString();

                    // Metadata is requested per package, using the form's patient and creation
                    // date and the package's rebates category. A failed or missing response leaves
                    // that package's metadata slot null.
                    CreatePrescriptionMetaDataResponse metaDataListResponse =
                        MpService.CreatePrescriptionMetaData(new CreatePrescriptionMetaDataRequest { 
                            CareProviderID = careProviderID,
                            CostCenterID = costCenterID,
                            PatientID = formularInstances[i].PatientID,
                            PrescriptionDate = formularInstances[i].CreationDate,
                            RebatesCategory = occurs[j].RebatesCategory
                           });

                    metaDatas[k] = 
                        metaDataListResponse != null && metaDataListResponse.IsSuccessful == true ? 
                        metaDataListResponse.MetaDatas : null;

                    // k only advances after every parallel array has been filled for this slot.
                    k++;
                }

                // FormID is the instance id, the same value that SaveFormularPrescriptions and
                // DeleteFormularPrescriptions use to address the prescription at the service.
                CreateReceiptPrescriptionRequest request = new CreateReceiptPrescriptionRequest() {

                    FormID = formularInstances[i].FormularInstanceID.Value,
                    Date = formularInstances[i].CreationDate,
                    Packages = packages,
                    PackageReferenceKeys = packageReferenceKeys,
                    PackageAmounts = amounts,
                    TakingPlans = takingPlans,
                    MetaData = metaDatas,                                                           
                    UserID = userID,
                    CostCenterID = costCenterID,
                    CareProviderID = careProviderID,
                    PatientID = formularInstances[i].PatientID,
                    Description = formularInstances[i].FormularInstanceName,
                    FormularFlags = PrescriptionFormularFlag.None
                };

                // The response is not inspected, so failures reported by the service neither stop
                // the loop nor raise an exception here.
                MpService.CreatePrescription(request);                    
            }

            return;
        }
        
        /// <summary>
        /// Brings existing prescriptions of type Prescription in line with the medicament elements
        /// of their forms. Medications are matched to elements through ReferenceKey metadata
        /// holding the element id. Matched medications are replaced by freshly converted ones that
        /// keep the old GUID, index, contract name, IK and metadata; unmatched medications are
        /// dropped; elements with no medication are appended; nulls are then removed. The result is
        /// sent with UpdatePrescription after its metadata is refreshed.
        /// </summary>
        private void UpdateFormularPrescriptions(FormularContainer[] formularInstances)
        {
            if (formularInstances == null)
            {
                throw new ArgumentNullException("formularInstances");
            }

            if (MpService == null)
            {
                return;
            }

            // First pass: fetches and converts the stored prescription for each form. A failed
            // lookup leaves null, and that form is skipped later.
            Prescription[] oldPrescriptions = new Prescription[formularInstances.Length];
            for (int i = 0; i < oldPrescriptions.Length; i++)
            {
                if (formularInstances[i] == null || !formularInstances[i].FormularInstanceID.HasValue)
                {
                    continue;
                }

                GetFormularPrescriptionResponse getPrescrResp =
                    MpService.GetPrescription(new GetFormularPrescriptionRequest() { 
                        ReferenceKey = formularInstances[i].FormularInstanceID.Value.ToString()
                    });
                
                oldPrescriptions[i] = 
                    getPrescrResp == null || getPrescrResp != null && getPrescrResp.IsSuccessful == false ? null :
                    MedicamentPrescriptionConverter.ConvertPrescriptionResponse(getPrescrResp);
            }

            for (int i = 0; i < oldPrescriptions.Length; i++)
            {
                if (!(formularInstances[i] != null && oldPrescriptions[i] != null))
                {
                    continue;
                }

                // Only prescriptions of type Prescription (Rezept) are brought in step with the form.
                if (oldPrescriptions[i].PrescriptionType != PrescriptionType.Prescription)
                {
                    continue;
                }

                // A prescription without medications gets an empty array, so the loops below can
                // index it.
                if (oldPrescriptions[i].Medicaments == null)
				{
                    oldPrescriptions[i].Medicaments = new PrescriptionMedication[]{};
                }

                // Pairs of element instance id and occurrence, in element order. An absent result
                // becomes an empty array.
                KeyValuePair<long, PharmaceuticalOccurence>[] els = GetPackagesAndElementIdsFromFormularInstance(formularInstances[i]) ?? new KeyValuePair<long, PharmaceuticalOccurence>[] {};
                PrescriptionMedication[] newMeds = new PrescriptionMedication[els.Length];

                for (int j = 0; j < newMeds.Length; j++)
                {
                    if (els[j].Value == null)
                    {
                        continue;
                    }
                    // Each converted medication is tagged with its element id as ReferenceKey
                    // metadata. A null conversion leaves a null slot that the later steps skip.
                    newMeds[j] = ConvertOccurenceToReceiptMedication(els[j].Value, els[j].Key);
                }

                for (int j = 0; j < els.Length; j++)
                {
                    if (!(els[j].Value != null && newMeds[j] != null))
                    {
                        continue;
                    }

                    // update metadata (add patientID for example)
                    AbstractMedication[] extMeds = oldPrescriptions[i].GetMedicamentByMetaDataEntry(MetaDataType.ReferenceKey, els[j].Key.ToString()) ?? new AbstractMedication[]{};
                    if (extMeds != null && extMeds.Length == 1 && extMeds[0] as PrescriptionMedication != null)
                    {
                        PrescriptionMedication extMed = extMeds[0] as PrescriptionMedication;

                        // Identity fields move from the stored medication to its replacement, so
                        // the replacement carries the stored medication's identity.
                        newMeds[j].PrescriptionMedicamentGUID = extMed.PrescriptionMedicamentGUID;
                        newMeds[j].PrescriptionIndex = extMed.PrescriptionIndex;
                        newMeds[j].IdentifyingContractName = extMed.IdentifyingContractName;
                        newMeds[j].IK = extMed.IK;
                        // Metadata is exchanged in both directions, so the replacement ends up
                        // with the stored medication's entries in addition to its own
                        // ReferenceKey.
                        extMed.AddAllMetaData(newMeds[j].GetAllMetaData());
                        newMeds[j].AddAllMetaData(extMed.GetAllMetaData());
                        
                        // Replaces the slot that holds the matched medication object. After this,
                        // the list contains newMeds[j] itself.
                        for (int k = 0; k < oldPrescriptions[i].Medicaments.Length; k++)
                        {
                            if (oldPrescriptions[i].Medicaments[k] != extMed)
                            {
                                continue;
                            }
                            oldPrescriptions[i].Medicaments[k] = newMeds[j];
                        }
                    }
                }

                // Removal step: any medication that matches none of the current element ids is
                // nulled, including a medication with no ReferenceKey metadata at all.
                bool el2MedFound = false;
                for (int j = 0; j < oldPrescriptions[i].Medicaments.Length; j++)
                {
                    el2MedFound = false;
                    for (int k = 0; k < els.Length; k++)
                    {
                        if (oldPrescriptions[i].Medicaments[j] == null)
                        {
                            continue;
                        }

                        if (!oldPrescriptions[i].Medicaments[j].ContainsMetaData(MetaDataType.ReferenceKey, els[k].Key.ToString()))
                        {
                            continue; 
                        }

                        el2MedFound = true;
                        break;
                    }
                    if (!el2MedFound)
                    {
                        oldPrescriptions[i].Medicaments[j] = null;
                    }
                }

                // Append step: an element whose id is already found on the prescription gets its
                // newMeds slot cleared, so it is not added twice; this includes every element just
                // replaced in place. The lookup does not depend on k, so one successful pass
                // settles it. With an empty medication list the element always stays new.
                for (int j = 0; j < els.Length; j++)
                {
                    el2MedFound = false;
                    for (int k = 0; k < oldPrescriptions[i].Medicaments.Length; k++)
                    {
                        AbstractMedication[] extMeds = oldPrescriptions[i].GetMedicamentByMetaDataEntry(MetaDataType.ReferenceKey, els[j].Key.ToString());
                        if (extMeds == null || extMeds.Length < 1)
                        {
                            continue;
                        }
                        el2MedFound = true;
                        break;
                    }
                    if (el2MedFound)
                    {
                        newMeds[j] = null;
                    }
                }

                // append the new medications
                PrescriptionMedication[] result = new PrescriptionMedication[oldPrescriptions[i].Medicaments.Length + newMeds.Length];
                Array.Copy(oldPrescriptions[i].Medicaments, 0, result, 0, oldPrescriptions[i].Medicaments.Length);
                Array.Copy(newMeds, 0, result, oldPrescriptions[i].Medicaments.Length, newMeds.Length);
                oldPrescriptions[i].Medicaments = result;

                // remove the empty entries
                int count = 0;
                // Counts the surviving entries so the compacted array can be sized exactly.
                for (int k = 0; k < oldPrescriptions[i].Medicaments.Length; k++)
                {
                    if (oldPrescriptions[i].Medicaments[k] == null) {
                        continue;
                    }
                    count++;
                }

                AbstractMedication[] ams = new AbstractMedication[count];
                for (int k = 0, l = 0; k < oldPrescriptions[i].Medicaments.Length && l < count; k++)
                {
                    if (oldPrescriptions[i].Medicaments[k] == null)
                    {
                        continue;
                    }
                    ams[l] = oldPrescriptions[i].Medicaments[k];
                    l++;
                }
                oldPrescriptions[i].Medicaments = ams;

                // Metadata is refreshed from the service after the merge, so appended medications
                // get metadata too. The update then goes out with the form's patient id, and its
                // response is not checked.
                UpdateMetaDataForMedicaments(oldPrescriptions[i], formularInstances[i]);

                MpService.UpdatePrescription(new UpdatePrescriptionRequest() { 
                    Prescription = oldPrescriptions[i],
                    PatientID = formularInstances[i].PatientID
                });
            }
        }

        /// <summary>
        /// For each medication, takes the first occurrence on the form with the same pharmaceutical
        /// central number, asks the service for metadata for that occurrence's rebates category,
        /// and adds it to the medication. The search stops at the first PCN match whether or not
        /// the call succeeds, so two medications with the same PCN both get the first matching
        /// occurrence's category. MpService is used without a null check; the shown caller has
        /// already checked it.
        /// </summary>
        internal void UpdateMetaDataForMedicaments(Prescription prescription, FormularContainer formularInstance)
        {
             PharmaceuticalOccurence[] occurs = 
                 GetPackagesFromFormularInstance(formularInstance) ??
                 new PharmaceuticalOccurence[]{};

            for (int i = 0; i < prescription.Medicaments.Length; i++)
            {
                for (int j = 0; j < occurs.Length; j++)
                {
                    // String.Compare without options is case-sensitive and uses the current
                    // culture. Two null PCNs count as equal.
                    if (occurs[j] == null || String.Compare(
                        occurs[j].PharmaceuticalCentralNumber, 
                        prescription.Medicaments[i].Package.PCN) != 0)
                    {
                        continue;
                    }

                    CreatePrescriptionMetaDataResponse metaDataListResponse =
                        MpService.CreatePrescriptionMetaData(
                            new CreatePrescriptionMetaDataRequest() { 
                                CareProviderID = prescription.CareProviderID,
                                CostCenterID = prescription.CostCenterID,
                                PatientID = formularInstance.PatientID,
                                PrescriptionDate = formularInstance.CreationDate,
                                RebatesCategory = occurs[j].RebatesCategory
                            });

                    if (metaDataListResponse != null && metaDataListResponse.IsSuccessful == true)
                    {
                        prescription.Medicaments[i].AddAllMetaData(metaDataListResponse.MetaDatas);
                    }

                    break;
                }
            }
        }

		/// <summary>
		/// Builds a prescription medication for one element occurrence and tags it with the element
		/// id as ReferenceKey metadata. UpdateFormularPrescriptions uses this tag to tell which
		/// medication belongs to which form element. Returns null if no package can be built.
		/// </summary>
		private static PrescriptionMedication ConvertOccurenceToReceiptMedication(PharmaceuticalOccurence occ, long elementID)
		{
            if (occ == null)
            {
                throw new ArgumentNullException("occ");
            }

            PrescriptionMedication medication = new PrescriptionMedication();

            medication.Package = ConvertOccurenceToPackage(occ);

            if (medication.Package == null)
            {
                return null;
            }

            medication.Amount = occ.Amount;
            medication.AutIdem = occ.AutIdem == null ? false : (bool)occ.AutIdem;
            medication.TakingPlan = occ.TakingPlan;
            medication.AddMetaData(MetaDataType.ReferenceKey, elementID.ToString());

            return medication;
        }

        /// <summary>
        /// Copies package, producer and agent data from an occurrence. Fields that depend on the
        /// parent medicament are left unset, and a trace line is written, when Parent or its
        /// Producer is missing. The PCN, volume, name, size and price are always copied.
        /// </summary>
        private static Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.Package ConvertOccurenceToPackage(PharmaceuticalOccurence occ)
        {
            if (occ == null)
            {
                throw new ArgumentNullException("occ");
            }

            Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.Package package = new Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.Package();

            if (occ.Parent != null)
            {
                package.ATC = occ.Parent.FirstATCCode;
                package.IsAnesthetic = occ.IsAnesthetic;
                package.NeedsPharmacy = occ.NeedsPharmacy;
                package.NeedsPrescription = occ.NeedsPrescription;

                if (occ.Parent.Producer != null)
                {
                    package.ProducerName = occ.Parent.Producer.LongName;
                }
                else
                {
                    System.Diagnostics.Trace.WriteLine(String.Format("missing producer data for pcn {0}", occ.PharmaceuticalCentralNumber));
                }
            }
            else
            {
                System.Diagnostics.Trace.WriteLine(String.Format("missing medicament data for pcn {0}", occ.PharmaceuticalCentralNumber));
            }

            if (occ.Parent != null && occ.Parent.Agents != null)
            {
                // Agents of Type 1L supply the agent fields. When several qualify, the last one in
                // the list wins, because each overwrites the previous values.
                foreach (PharmaceuticalAgent actual in occ.Parent.Agents)
                {
                    // main agent
                    if (actual.Type == 1L)
                    {
                        package.AgentVolume = actual.Amount;
                        package.AgentUnit = actual.Unit;
                        package.AgentName = actual.Name;
                    }
                }
            }

            package.PackageVolume = occ.Quantity;
            package.PackageName = occ.LongName;
            package.PackageSize = occ.PackingSize;
            package.PCN = occ.PharmaceuticalCentralNumber;
            package.SalesPrice = occ.SalesPrice * .01d;

            // SalesPrice has been multiplied by 0.01 above, so an occurrence SalesPrice of 1299
            // gives 12.99.
            return package;
        }

        /// <summary>
        /// Returns, in element order, one pair per medicament element with deserialisable data: the
        /// element's instance id as key and its occurrence as value. The first pass counts and
        /// caches the deserialised occurrences, and the second copies them into an exactly sized
        /// array, so each element's XML is deserialised only once.
        /// </summary>
        private static KeyValuePair<long, PharmaceuticalOccurence>[] GetPackagesAndElementIdsFromFormularInstance(FormularContainer formularInstance)
        {
            if (formularInstance == null)
            {
                throw new ArgumentNullException("formularInstance");
            }

            FormularElement[] els = formularInstance.GetAllElements() ?? new FormularElement[] { };
            PharmaceuticalOccurence[] ocs = new PharmaceuticalOccurence[els.Length];
            
            // count packs
            int packageCount = 0;
            for (int j = 0; j < ocs.Length; j++)
            {
                if (!(els[j] != null && els[j].Type == FormularElementType.Medicament && !String.IsNullOrEmpty(els[j].SerializedData) && (ocs[j] = ContainerTools.DeserializeObjectFromXml<PharmaceuticalOccurence>(els[j].SerializedData)) != null))
                {
                    continue;
                }

                packageCount++;
            }

            // create packages and amounts to send
            KeyValuePair<long, PharmaceuticalOccurence>[] result = new KeyValuePair<long, PharmaceuticalOccurence>[packageCount];

            for (int j = 0, k = 0; j < ocs.Length && k < packageCount; j++)
            {
                if (ocs[j] == null)
                {
                    continue;
                }

                result[k] = new KeyValuePair<long, PharmaceuticalOccurence>(
                    els[j].FormularInstanceElementID,
                    ocs[j]);

                k++;
            }

            return result;
        }

        /// <summary>
        /// Uses the same selection and two-pass build as
        /// GetPackagesAndElementIdsFromFormularInstance but returns only the occurrences.
        /// UpdateMetaDataForMedicaments relies on it.
        /// </summary>
        private static PharmaceuticalOccurence[] GetPackagesFromFormularInstance(FormularContainer formularInstance)
        {
            if (formularInstance == null)
            {
                throw new ArgumentNullException("formularInstance");
            }

            FormularElement[] els = formularInstance.GetAllElements() ?? new FormularElement[] { };
            PharmaceuticalOccurence[] ocs = new PharmaceuticalOccurence[els.Length];

            // count packs
            int packageCount = 0;
            for (int j = 0; j < ocs.Length; j++)
            {
                if (!(els[j] != null && els[j].Type == FormularElementType.Medicament && !String.IsNullOrEmpty(els[j].SerializedData) && (ocs[j] = ContainerTools.DeserializeObjectFromXml<PharmaceuticalOccurence>(els[j].SerializedData)) != null))
                {
                    continue;
                }

                packageCount++;
            }

            // create packages and amounts to send
            PharmaceuticalOccurence[] result = new PharmaceuticalOccurence[packageCount];

            for (int j = 0, k = 0; j < ocs.Length && k < packageCount; j++)
            {
                if (ocs[j] == null)
                {
                    continue;
                }
                             
                result[k] = ocs[j];

                k++;
            }

            return result;
        }

        /// <summary>
        /// </summary>
        /// <param name="formularInstances">       
        /// DbC: Not null.
        /// </param>
        internal void SaveFormularInstances(FormularContainer[] formularInstances)
        {
            // The argument check is inside the try, so even a null array surfaces as
            // FormularDatabaseException with the ArgumentNullException as inner exception.
            try
            {
                if (formularInstances == null)
                {
                    throw new ArgumentNullException("formularInstances");
                }

                this.dbContext.CheckRequiredTransaction();

                // the instance ids are mapped to the data hash codes which must be assigned programatically too (due to the xml fed procedure)
                // and, maybe the most important concern, for the DBC (for ditching invalid objects from save cycle) to be extracted afterwards
                Dictionary<int, FormularContainer> forms = new Dictionary<int, FormularContainer>(formularInstances.Length);
                // All four maps are keyed by the objects' GetHashCode values, which go into the
                // XML as the hash attribute and come back from the procedure. Two objects of the
                // same level with equal hash codes share one entry; the later one wins, and only
                // it receives ids.
                Dictionary<int, FormularSheet> sheets = new Dictionary<int, FormularSheet>(forms.Count);
                Dictionary<int, FormularPage> pages = new Dictionary<int, FormularPage>(forms.Count);
                Dictionary<int, FormularElement> elements = new Dictionary<int, FormularElement>();

                // Build the data hierarchy
                XmlDocument doc = new System.Xml.XmlDocument();
                // The root element is forminstances, with one forminstance child per non-null
                // container and nested sheets, pages and elements as in the sketch below.
                XmlElement instancesRoot = doc.CreateElement("forminstances");

                doc.AppendChild(instancesRoot);

                //<forminstances>
                //<forminstance id="35">
                //    <sheets>
                //        <sheet id="13">
                //            <pages>
                //                <page id="5">
                //                    <elements>
                //                        <element id="10" />
                //                        <element id="15" />
                //                    </elements>
                //                </page>
                //            </pages>
                //        </sheet>
                //    </sheets>
                //</forminstance>
                //<forminstances>
                CreateAndAddInstanceElements(formularInstances, instancesRoot, doc, forms, sheets, pages, elements);

                // send & fetch the hierarchy by the xml document
                DBCommandWrapper insertCommand = dbContext.GetStoredProcCommandWrapper("sp_SaveFormInstances");

                // Apostrophes are stripped from the entire serialized document before it is sent,
                // so any apostrophe in a name, description, element text or data is removed from
                // what the procedure stores. For example, an element text of it's is sent as its.
                insertCommand.AddInParameter("@forminstances", DbType.Xml, doc.OuterXml.Replace("'", String.Empty));

                // The procedure returns XML as a scalar string. Null or empty means no ids come
                // back, and nothing is written onto the objects.
                string resultXml = dbContext.ExecuteScalar(insertCommand) as String;

                if (String.IsNullOrEmpty(resultXml))
                {
                    return;
                }
                                
                // create code & id mappings for database attributes and foreign keys processing associations
                doc.LoadXml(resultXml);
                XmlNodeList injectionPoints = doc.SelectNodes("//forminstance");
                for (int i = 0; i < injectionPoints.Count; i++)
                {
                    int hashCodesValue;
                    long idsValue;
                    // Entries with unparsable attributes, or with hashes not sent in this call,
                    // are ignored.
                    if (!FormularDatabaseAccess.TryExtractValues(injectionPoints[i], out hashCodesValue, out idsValue) || 
                        !forms.ContainsKey(hashCodesValue) ||
                        forms[hashCodesValue] == null)
                    {
                        continue;
                    }
                    // Each returned instance gets its database id first; GetFormularInstanceFromID
                    // loads by this id below.
                    forms[hashCodesValue].FormularInstanceID = idsValue;


                    // Merge the element ids of the stored instance into the submitted elements by name
                    FormularContainer originalForm = this.GetFormularInstanceFromID(idsValue);

                    if (originalForm == null)
                    {
                        continue;
                    }

                    FormularPage[] originalPages = originalForm.GetPages();
                    FormularPage[] submittedPages = forms[hashCodesValue].GetPages();

                    // Nothing to merge if either side has no pages.
                    if (originalPages.Length < 1 || submittedPages.Length < 1)
                    {
                        continue;
                    }

                    // only the first page is merged
                    this.MergeElementIds(originalPages[0].Elements, submittedPages[0].Elements);
                }

                // build the same hierarchy again
                XmlDocument returnDoc = new XmlDocument();                
                // This second document is built from the in-memory objects after the ids above
                // were written onto them, and building it refills the four maps. The sheet, page
                // and element loops below read ids and parent keys from this document, so each
                // object receives the values the objects themselves now carry.
                XmlElement returnInstancesRoot = returnDoc.CreateElement("forminstances");

                returnDoc.AppendChild(returnInstancesRoot);

                CreateAndAddInstanceElements(formularInstances, returnInstancesRoot, returnDoc, forms, sheets, pages, elements);
                
                // distribute the fetched ids and foreign keys to their respective owners 
                injectionPoints = returnDoc.SelectNodes("//sheet");
                for (int i = 0; i < injectionPoints.Count; i++)
                {
                    int hashCodesValue;
                    long idsValue;
                    long instanceidsValue;
                    // A sheet needs hash, id and a parsable instanceid attribute. An attribute
                    // whose value was null is absent from the document, and such a sheet is
                    // skipped.
                    if (!FormularDatabaseAccess.TryExtractValues(injectionPoints[i], out hashCodesValue, out idsValue, "instanceid", out instanceidsValue) || 
                        !sheets.ContainsKey(hashCodesValue) ||
                        sheets[hashCodesValue] == null)
                    {
                        continue;
                    }
                    sheets[hashCodesValue].FormularInstanceSheetID = idsValue;
                    sheets[hashCodesValue].FormularInstanceID      = instanceidsValue;
                }

                injectionPoints = returnDoc.SelectNodes("//page");
                for (int i = 0; i < injectionPoints.Count; i++)
                {
                    int hashCodesValue;
                    long idsValue;
                    long sheetsValue;
                    // Pages take their own id and their sheet id, read from the sheetid attribute.
                    if (!FormularDatabaseAccess.TryExtractValues(injectionPoints[i], out hashCodesValue, out idsValue, "sheetid", out sheetsValue) || 
                        !pages.ContainsKey(hashCodesValue) ||
                        pages[hashCodesValue] == null)
                    {
                        continue;
                    }
                    pages[hashCodesValue].FormularInstancePageID = (long?)idsValue;
                    pages[hashCodesValue].FormularInstanceSheetID = sheetsValue;
                }

                injectionPoints = returnDoc.SelectNodes("//element");
                for (int i = 0; i < injectionPoints.Count; i++)
                {
                    int hashCodesValue;
                    long idsValue;
                    long pagesValue;
                    // //element searches the whole document, so elements from every nesting level
                    // are reached.
                    if (!FormularDatabaseAccess.TryExtractValues(injectionPoints[i], out hashCodesValue, out idsValue, "pageid", out pagesValue) || 
                        !elements.ContainsKey(hashCodesValue) ||
                        elements[hashCodesValue] == null)
                    {
                        continue;
                    }
                     elements[hashCodesValue].FormularInstanceElementID = idsValue;
                     elements[hashCodesValue].FormularInstancePageID = pagesValue;
                }

                // update all child element stuff
                for (int i = 0; i < formularInstances.Length; i++)
                {
                    // Final pass: rebuilds the parent links of each page's element tree from the
                    // instance ids now on the objects.
                    if (formularInstances[i] == null)
                    {
                        continue;
                    }

                    FormularPage[] ppages = formularInstances[i].GetPages();

                    if (ppages == null)
                    {
                        continue;
                    }

                    for (int j = 0; j < ppages.Length; j++)
                    {
                        if (ppages[j] == null || ppages[j].Elements == null)
                        {
                            continue;
                        }

                        // Top-level elements get a null parent, and each child gets its parent's
                        // FormularInstanceElementID.
                        UpdateElementsTree(ppages[j].Elements.ToArray(), null, true);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one from the nested reload, is wrapped with the
                // save-failed message.
                throw new FormularDatabaseException(SR.FormularDatabaseAccess_SaveFormInstanceFailed, ex);
            }
        }

        /// <summary>
        /// Copies FormularInstanceElementID from stored elements to submitted elements with the
        /// same Name, level by level, then recurses into each matched pair's children. For each
        /// stored element, only the first submitted element with that name is updated. Example:
        /// stored [a(5), b(6)] and submitted [b, a, a] set the submitted b to 6 and the first a to
        /// 5, while the second a keeps its id. A null list on either side ends that branch, so
        /// missing child lists are fine.
        /// </summary>
        private void MergeElementIds(List<FormularElement> elementsWithIds, List<FormularElement> elementsWithoutIds)
        {
            if (elementsWithIds == null || elementsWithoutIds == null)
                return;

            foreach (FormularElement elementWithId in elementsWithIds)
            {
                string elementName = elementWithId.Name;

                // Update and go deep
                foreach (FormularElement elementWithoutId in elementsWithoutIds)
                {
                    // The string equality operator compares ordinally and case-sensitively.
                    if (elementWithoutId.Name != elementName)
                        continue;

                    elementWithoutId.FormularInstanceElementID = elementWithId.FormularInstanceElementID;
                    MergeElementIds(elementWithId.ChildElements, elementWithoutId.ChildElements);

                    break;
                }
            }
        }  
        
        /// <summary>
        /// Walks an element tree and writes each element's parent id from its position in the tree.
        /// With updateByInstanceID true, top-level elements (called with null) get no parent and
        /// each child gets its parent's FormularInstanceElementID. Example: root 50 with child 51
        /// and grandchild 52 gives parents null, 50 and 51. With false,
        /// ParentFormularTemplateElementID is written instead. Null arrays, null entries and null
        /// child lists are skipped.
        /// </summary>
        private static void UpdateElementsTree(FormularElement[] elements, long? parentElementID, bool updateByInstanceID)
        {
            if (elements == null)
            {
                return;
            }
            
            for (int i = 0; i < elements.Length; i++)
            {
                if (elements[i] == null)
                {
                    continue;
                }
                if (updateByInstanceID) {
                    elements[i].ParentFormularInstanceElementID = parentElementID;
                } else {
                    elements[i].ParentFormularTemplateElementID = parentElementID; 
                }

                if (elements[i].ChildElements == null)
                {
                    continue;
                }

                UpdateElementsTree(
                    elements[i].ChildElements.ToArray(),        
                    updateByInstanceID ? elements[i].FormularInstanceElementID : elements[i].ParentFormularTemplateElementID,
                    updateByInstanceID);        
            }
        }

        /// <summary>
        /// Reads hash and id through the two-value overload, then the named parent attribute as
        /// Int64. Example: sheet hash="123" id="13" instanceid="35" read with name instanceid
        /// yields hash 123, id 13 and parent 35. If hash or id fail, all three outputs are -1. If
        /// only the parent attribute is missing or unparsable, hash and id keep their parsed values
        /// and only the parent becomes -1. Both cases return false.
        /// </summary>
        private static bool TryExtractValues(XmlNode node, out int hash, out long id, string parentContainerAttributeName, out long parentContainerID)
        {
            if (!FormularDatabaseAccess.TryExtractValues(node, out hash, out id))
            {
                parentContainerID = -1;
                return false;
            }

            XmlNode NContainerID;
            // also test if the given attribute name references a long id
            if (node == null || 
                String.IsNullOrEmpty(parentContainerAttributeName) || 
                (NContainerID = node.Attributes.GetNamedItem(parentContainerAttributeName)) == null || 
                !Int64.TryParse(NContainerID.Value, out parentContainerID))
            {
                parentContainerID = -1;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Both attributes must exist and parse, hash as Int32 and id as Int64. A value of -1
        /// parses and counts as extracted. On failure both outputs are set to -1.
        /// </summary>
        private static bool TryExtractValues(XmlNode node, out int hash, out long id)
        {
            XmlNode NHash;
            XmlNode NID;
            if (node == null ||
                (NHash = node.Attributes.GetNamedItem("hash")) == null ||
                (NID = node.Attributes.GetNamedItem("id")) == null ||
                !Int32.TryParse(NHash.Value, out hash) || 
                !Int64.TryParse(NID.Value, out id))
            {
                hash = -1;
                id = -1;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Appends one forminstance element per non-null container under instancesRoot and descends
        /// into sheets, pages and elements. Each object is registered in its dictionary under its
        /// hash code, which becomes the hash attribute. Null values, such as a missing original id
        /// or unset dates, produce no attribute at all.
        /// </summary>
        private static void CreateAndAddInstanceElements(FormularContainer[] instances, XmlElement instancesRoot, XmlDocument document, Dictionary<int, FormularContainer> bodiesDictionary, Dictionary<int, FormularSheet> sheetsDictionary, Dictionary<int, FormularPage> pagesDictionary, Dictionary<int, FormularElement> elementsDictionary)
        {
            if (instances == null)
            {
                throw new ArgumentNullException("instances");
            }
            if (instancesRoot == null)
            {
                throw new ArgumentNullException("instancesRoot");
            }
            if (document == null)
            {
                throw new ArgumentNullException("document");
            }
            if (bodiesDictionary == null)
            {
                throw new ArgumentNullException("bodiesDictionary");
            }
            if (sheetsDictionary == null)
            {
                throw new ArgumentNullException("sheetsDictionary");
            }
            if (pagesDictionary == null)
            {
                throw new ArgumentNullException("pagesDictionary");
            }
            if (elementsDictionary == null)
            {
                throw new ArgumentNullException("elementsDictionary");
            }

            // Attribute names and values are paired by position. CreateAndAddAttributedElement
            // only checks that both arrays have the same length, so reordering one side alone
            // would silently swap attributes.
            string[] instanceAttributes = new string[] { "hash", "id", "name", "templateid", "originalid", "creationdate", "modificationdate", "description", "patientid", "egkexportdate", "printdate", "fulfilsvaendg" };
            string[] instanceValues;

            // build the hierarchical xml document level by level, keyed by the hash codes
            for (int i = 0; i < instances.Length; i++)
            {
                if (instances[i] == null)
                {
                    continue;
                }

                // mandatory values
                int hashCode = instances[i].GetHashCode();
                // The indexer overwrites existing keys. Running this method again on the same
                // objects, as SaveFormularInstances does for its second document, replaces entries
                // instead of throwing on duplicates.
                bodiesDictionary[hashCode] = instances[i];
                // Values follow the order of instanceAttributes, and new instances send -1 as id.
                // Dates use yyyyMMdd HH:mm:ss with the invariant culture (an eight-digit date, a
                // space and 24-hour time), independent of the machine's locale. CreationDate is
                // always sent; the other dates and originalid are sent only when set.
                // FulfilsVaendg becomes 1 or 0.
                instanceValues = new string[] {
                    hashCode.ToString(),
                    instances[i].FormularInstanceID == null ? (-1).ToString() : ((long)instances[i].FormularInstanceID).ToString(),
                    instances[i].FormularInstanceName,
                    instances[i].FormularTemplateID.ToString(),
                    instances[i].OriginalFormularInstanceID == null ? null : ((long)instances[i].OriginalFormularInstanceID).ToString(),

                    instances[i].CreationDate.ToString("yyyyMMdd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture),
                    instances[i].ModificationDate == null ? null : ((DateTime)instances[i].ModificationDate).ToString("yyyyMMdd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture),

                    instances[i].FormularInstanceDescription,
                    instances[i].PatientID.ToString(),

                    instances[i].EgkExportDate == null ? null : ((DateTime)instances[i].EgkExportDate).ToString("yyyyMMdd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture),
                    instances[i].PrintDate == null ? null : ((DateTime)instances[i].PrintDate).ToString("yyyyMMdd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture),

                    instances[i].FulfilsVaendg ? "1" : "0"
                };
                XmlElement instanceElement = CreateAndAddAttributedElement(
                    instanceAttributes, 
                    instanceValues,
                    "forminstance",
                    instancesRoot,
                    document);

                // A container without sheets still gets a forminstance element, just without a
                // sheets child.
                if (instanceElement == null || instances[i].FormularSheets == null)
                {
                    continue;
                }

                CreateAndAddSheetsElements(
                    instances[i].FormularSheets,
                    instanceElement,
                    document,
                    sheetsDictionary,
                    pagesDictionary,
                    elementsDictionary
                    );
            }
        }

        /// <summary>
        /// Adds a sheets element under the instance and one sheet element per non-null sheet,
        /// followed by that sheet's front and back pages in that order.
        /// </summary>
        private static XmlElement CreateAndAddSheetsElements(FormularSheet[] sheets, XmlElement instanceElement, XmlDocument document, Dictionary<int, FormularSheet> sheetsDictionary, Dictionary<int, FormularPage> pagesDictionary, Dictionary<int, FormularElement> elementsDictionary)
        {
            if (sheets == null)
            {
                throw new ArgumentNullException("sheets");
            }
            if (instanceElement == null)
            {
                throw new ArgumentNullException("instanceElement");
            }
            if (document == null)
            {
                throw new ArgumentNullException("document");
            }
            if (sheetsDictionary == null)
            {
                throw new ArgumentNullException("sheetsDictionary");
            }
            if (pagesDictionary == null)
            {
                throw new ArgumentNullException("pagesDictionary");
            }
            if (elementsDictionary == null)
            {
                throw new ArgumentNullException("elementsDictionary");
            }

            string[] sheetAttributes = new string[] { "hash", "id", "instanceid", "templateid" };
            string[] sheetValues;

            XmlElement sheetsRoot = document.CreateElement("sheets");

            instanceElement.AppendChild(sheetsRoot);

            for (int i = 0; i < sheets.Length; i++)
            {
                if (sheets[i] == null)
                {
                    continue;
                }

                // mandatory values
                int hashCode = sheets[i].GetHashCode();
                sheetsDictionary[hashCode] = sheets[i];
                // Sheet values follow sheetAttributes: hash, instance sheet id, instance id,
                // template sheet id.
                sheetValues = new string[] {
                    hashCode.ToString(),
                    sheets[i].FormularInstanceSheetID.ToString(),
                    sheets[i].FormularInstanceID.ToString(),
                    sheets[i].FormularTemplateSheetID.ToString()
                };
                XmlElement sheetElement = CreateAndAddAttributedElement(
                    sheetAttributes, 
                    sheetValues,
                    "sheet",
                    sheetsRoot,
                    document);
                
                if (sheetElement == null)
                {
                    continue;
                }

                // A missing front or back page is passed as null and skipped by
                // CreateAndAddPagesElements.
                CreateAndAddPagesElements(
                    new FormularPage[] { sheets[i].FrontPage, sheets[i].BackPage },
                    sheetElement,
                    document,
                    pagesDictionary,
                    elementsDictionary
                    );
            }

            return sheetsRoot;
        }

        /// <summary>
        /// Adds a pages element under the sheet and one page element per non-null page, followed by
        /// its element tree. A page with a null element list gets a page element but no elements
        /// child.
        /// </summary>
        private static XmlElement CreateAndAddPagesElements(FormularPage[] pages, XmlElement sheetElement, XmlDocument document, Dictionary<int, FormularPage> pagesDictionary, Dictionary<int, FormularElement> elementsDictionary)
        {
            if (pages == null)
            {
                throw new ArgumentNullException("pages");
            }
            if (sheetElement == null)
            {
                throw new ArgumentNullException("sheetElement");
            }
            if (document == null)
            {
                throw new ArgumentNullException("document");
            }
            if (pagesDictionary == null)
            {
                throw new ArgumentNullException("pagesDictionary");
            }
            if (elementsDictionary == null)
            {
                throw new ArgumentNullException("elementsDictionary");
            }

            string[] pageAttributes = new string[] { "hash", "id", "sheetid", "templateid" };
            string[] pageValues;
            XmlElement pagesRoot = document.CreateElement("pages");

            sheetElement.AppendChild(pagesRoot);

            for (int i = 0; i < pages.Length; i++)
            {
                if (pages[i] == null)
                {
                    continue;
                }

                // mandatory values
                int hashCode = pages[i].GetHashCode();
                pagesDictionary[hashCode] = pages[i];
                pageValues = new string[] {
                    hashCode.ToString(),
                    pages[i].FormularInstancePageID.ToString(),
                    pages[i].FormularInstanceSheetID.ToString(),
                    pages[i].FormularTemplatePageID.ToString()
                };
                XmlElement pageElement = CreateAndAddAttributedElement(
                    pageAttributes, 
                    pageValues,
                    "page",
                    pagesRoot,
                    document);

                if (pageElement == null || pages[i].Elements == null)
                {
                    continue;
                }

                // The list is copied to an array, so the elements appear in the XML in list order.
                FormularElement[] formularElements = pages[i].Elements.ToArray();

                if (formularElements == null)
                {
                    continue;
                }

                CreateAndAddElementsElements(
                    formularElements,
                    pageElement,
                    document,
                    elementsDictionary
                    );
            }

            return pagesRoot;
        }

        /// <summary>
        /// Writes one element per non-null entry and nests children inside their parent's own
        /// element, each level in its own elements wrapper. Every element at every depth is
        /// registered in the same flat dictionary, which is why SaveFormularInstances can reach
        /// them all through //element. An element with no children, or an empty child list, gets no
        /// nested wrapper.
        /// </summary>
        private static XmlElement CreateAndAddElementsElements(FormularElement[] elements, XmlElement pageElement, XmlDocument document, Dictionary<int, FormularElement> elementsDictionary)
        {
            if (elements == null)
            {
                throw new ArgumentNullException("elements");
            }
            if (pageElement == null)
            {
                throw new ArgumentNullException("pageElement");
            }
            if (document == null)
            {
                throw new ArgumentNullException("document");
            }
            if (elementsDictionary == null)
            {
                throw new ArgumentNullException("elementsDictionary");
            }

            // value carries the element Text and data carries its SerializedData. parentid is left
            // out for top-level elements.
            string[] elementAttributes = new string[] { "hash", "id", "value", "pageid", "templateid", "parentid", "data" };
            string[] elementValues;

            XmlElement elementsRoot = document.CreateElement("elements");

            pageElement.AppendChild(elementsRoot);

            for (int i = 0; i < elements.Length; i++)
            {
                if (elements[i] == null)
                {
                    continue;
                }

                // mandatory values
                int hashCode = elements[i].GetHashCode();
                elementsDictionary[hashCode] = elements[i];
                elementValues = new string[] {
                    hashCode.ToString(),
                    elements[i].FormularInstanceElementID.ToString(),
                    elements[i].Text,
                    elements[i].FormularInstancePageID.ToString(),
                    elements[i].FormularTemplateElementID.ToString(),
                    elements[i].ParentFormularInstanceElementID == null ? null : ((long)elements[i].ParentFormularInstanceElementID).ToString(),
                    elements[i].SerializedData
                };
                XmlElement elementElement = CreateAndAddAttributedElement(
                    elementAttributes, 
                    elementValues,
                    "element",
                    elementsRoot,
                    document);

                if (elements[i].ChildElements == null || elements[i].ChildElements.Count < 1)
                {
                    continue;
                }

                CreateAndAddElementsElements(
                    elements[i].ChildElements.ToArray(),
                    elementElement,
                    document,
                    elementsDictionary
                    );
            }

            return elementsRoot;
        }

        /// <summary>
        /// Creates an element named elementName, sets one attribute per pair whose name is
        /// non-empty and whose value is non-null, and appends it to elementToExtend. An
        /// empty-string value is kept as an empty attribute, whereas null drops the attribute.
        /// Arrays of different lengths throw ArgumentOutOfRangeException.
        /// </summary>
        private static XmlElement CreateAndAddAttributedElement(string[] attributeNames, string[] attributeValues, string elementName, XmlElement elementToExtend, XmlDocument document)
        {
            if (attributeNames == null)
            {
                throw new ArgumentNullException("attributeNames");
            }
            if (attributeValues == null)
            {
                throw new ArgumentNullException("attributeValues");
            }
            if (elementName == null)
            {
                throw new ArgumentNullException("elementName");
            }
            if (elementToExtend == null)
            {
                throw new ArgumentNullException("elementToExtend");
            }
            if (document == null)
            {
                throw new ArgumentNullException("document");
            }
            if (attributeNames.Length != attributeValues.Length)
            {
                throw new ArgumentOutOfRangeException("unequal array sizes");
            }

            XmlElement result = document.CreateElement(elementName);

            for (int i = 0; i < attributeNames.Length; i++)
            {
                if (String.IsNullOrEmpty(attributeNames[i]) ||
                    attributeValues[i] == null)
                {
                    continue;
                }

                XmlAttribute attribute = document.CreateAttribute(attributeNames[i]);
                attribute.Value = attributeValues[i];
                result.Attributes.Append(attribute);
            }

            elementToExtend.AppendChild(result);
            
            return result;
        }

        /// <summary>
        /// Inserts a print job row from the object's fields and stores the returned id on it. The
        /// print date and the consultation date are sent as DateTime parameters.
        /// </summary>
        private long InsertFormularInstancePrintJob(FormularPrintJob printJob)
		{
            if (printJob == null)
            {
                throw new ArgumentNullException("printJob");
            }

            SqlParameter nameSqlParam = new SqlParameter("@name", DbType.AnsiString);
            nameSqlParam.Value = printJob.PrintJobName;

            SqlParameter userIDSqlParam = new SqlParameter("@UserID", DbType.Int64);
            userIDSqlParam.Value = printJob.UserID;

            SqlParameter isDeletedSqlParam = new SqlParameter("@isDeleted", DbType.Boolean);
            isDeletedSqlParam.Value = printJob.IsDeleted;

            SqlParameter printerNameSqlParam = new SqlParameter("@printerName", DbType.AnsiString);
            printerNameSqlParam.Value = printJob.PrinterName;

            SqlParameter printStatusSqlParam = new SqlParameter("@printStatus", DbType.Int32);
            printStatusSqlParam.Value = printJob.PrintJobStatus;

            SqlParameter formInstanceIDSqlParam = new SqlParameter("@formInstanceID", DbType.Int64);
            formInstanceIDSqlParam.Value = printJob.FormularInstanceID;

            SqlParameter printDateSqlParam = new SqlParameter("@printDate", DbType.DateTime);
            printDateSqlParam.Value = printJob.PrintDate;

            SqlParameter consultationDateSqlParam = new SqlParameter("@consultationDate", DbType.DateTime);
            consultationDateSqlParam.Value = printJob.ConsultationDate;

            StoredProcedure insertFormInstancePrintJob = new StoredProcedure("sp_InsertFormInstancePrintJob", new SqlParameter[] { nameSqlParam, userIDSqlParam, isDeletedSqlParam, printerNameSqlParam, printStatusSqlParam, formInstanceIDSqlParam, printDateSqlParam, consultationDateSqlParam }, StoredProcedureExecutionType.Scalar);
            
            long formInstPrintJobID = (long)this.ExecuteStoredProcedure(insertFormInstancePrintJob);

            printJob.FormularInstancePrintJobID = formInstPrintJobID;

            return formInstPrintJobID;
        }

        /// <summary>
		/// Get a FormularTemplate from is id.
		/// </summary>
		/// <param name="formularTemplateID">Type Int32.</param>
		/// <returns>Type FormularTemplate.</returns>
		private FormularContainer GetFormularTemplateFromID(long formularTemplateID)
		{
            // Requests everything; GetFormularTemplate then turns the background image flag off
            // regardless.
            return GetFormularTemplate(null, formularTemplateID, true, true, true);
		}

        /// <summary>
        /// Loads a full template and stamps it with the current time and the patient, which turns
        /// it into an unsaved instance: it carries no instance id, so a later save sends -1. A null
        /// template raises DataException; GetFormularTemplate only returns null when no DataSet
        /// comes back.
        /// </summary>
        private FormularContainer CreateFormularInstanceFromTemplateID(long formularTemplateID, long patientID) {

            FormularContainer formularTemplate = GetFormularTemplateFromID(formularTemplateID);

            if (formularTemplate == null) {

                throw new DataException();
            }

            formularTemplate.CreationDate = DateTime.Now;
            formularTemplate.PatientID = patientID;

            return formularTemplate;
        }

        /// <summary>
        /// Resolves the template name to an id with sp_GetFormTemplateFromTemplateName, reading
        /// only the first row, then builds an unsaved instance from that id. No row raises an
        /// exception with the unique-identification message, and a DBNull id returns null. Every
        /// exception, including the null-argument check, is wrapped in FormularDatabaseException
        /// with the inner message appended.
        /// </summary>
        public FormularContainer CreateFormularInstanceFromTemplateName(string formularTemplateName, long patientID) {

            try
			{
                if (formularTemplateName == null)
                {
                    throw new ArgumentNullException("formularTemplateName");
                }

                SqlParameter nameSqlParam = new SqlParameter("@name", DbType.AnsiString);
                nameSqlParam.Value = formularTemplateName;
				
				StoredProcedure getFormTemplateFromTemplateName = new StoredProcedure("sp_GetFormTemplateFromTemplateName", nameSqlParam, StoredProcedureExecutionType.IDataReader);

                long? formularTemplateID = null;
				
				using (IDataReader reader = ExecuteStoredProcedure(getFormTemplateFromTemplateName) as IDataReader)
				{
					if (!reader.Read())
					{
						throw new Exception(string.Format(SR.FormularDatabaseAccess_FormTemplateUniqueIdentFailed, formularTemplateName));
					}

                    DataReaderHelper readerHelper = new DataReaderHelper(reader);

                    // GetValue returns the given default (null) for a missing value, and (long?)
                    // unboxes a boxed Int64 into the nullable.
                    formularTemplateID = (long?)readerHelper.GetValue("formtemplateid", null);

				}
                if (formularTemplateID == null)
                {
                    return null;
                }

                return CreateFormularInstanceFromTemplateID((long)formularTemplateID, patientID);
            }
            catch (Exception ex)
            {
                throw new FormularDatabaseException(string.Format(SR.FormularDatabaseAccess_RetrieveFormTemplateFailed, ex.Message), ex);
            }
        }
		
		/// <summary>
		/// Spricht ein StoredProcedure sp_GetFormTemplate auf.
		/// Gibt das FormularTemplate zurück das entweder den Eigenschaften templateName oder formularTemplateID
		/// enstpricht.
		/// Wichtig zu erwähnen ist, dass zwar alle Formulartemplates die selbe Struktur haben, sehr wohl aber
		/// verschiedene PrintSettings (Settings, welche beim Ausdrucken verwendet werden) können also gleichnamige
		/// Elemente (Formfelder) unterschiedlich sein (Größe, Schrift etc.). Dies ist z.B. wichtig für Sonderformen
		/// wie Notizzettel oder Überweisung (welche nicht mit standard PrintSettings gedruckt werden).
		/// </summary>
		/// <param name="formularTemplateName"></param>
		/// <param name="printSettingsRequired"></param>
		/// <returns></returns>
		private FormularContainer GetFormularTemplate(string formularTemplateName, long? formularTemplateID, bool fullContentRequired, bool backgroundImageRequired, bool printSettingsRequired)
		{
            // Loads a template by name or id. The DataSet is read by position: table 0 is always
            // the body. With fullContentRequired, the next tables are print settings (only if
            // printSettingsRequired), sheets, pages, elements and element print settings (only if
            // printSettingsRequired). Example: both flags true expects six tables, and full
            // content without print settings expects four. Without full content only the body is
            // read, and printSettingsRequired has no effect.
            if ((null == formularTemplateName) && (null == formularTemplateID))
            {
                throw new ArgumentOutOfRangeException("template name or id must be set.");
            }

		    // background images are currently not requested
		    backgroundImageRequired = false;

            // templatename and templateID are passed as given; one of them may be null.
            DBCommandWrapper dbCommand = dbContext.GetStoredProcCommandWrapper("sp_GetFormTemplate");
            dbCommand.AddInParameter("templatename", DbType.AnsiString, formularTemplateName);
			dbCommand.AddInParameter("templateID", DbType.Int64, formularTemplateID);
			dbCommand.AddInParameter("fullContentRequired", DbType.Boolean, fullContentRequired);
			dbCommand.AddInParameter("backgroundImageRequired", DbType.Boolean, backgroundImageRequired);
			dbCommand.AddInParameter("printSettingsRequired", DbType.Boolean, printSettingsRequired);

            DataSet dataSet = dbContext.ExecuteDataSet(dbCommand);

            if (dataSet == null) { return null; }

			FormularContainer formularTemplate = new FormularContainer();
            // When the template is loaded by id, the name is null here; ExtractTemplateBody
            // replaces it with the stored name column.
            formularTemplate.FormularTemplateName = formularTemplateName;

            int tableIndex = 0;
			List<DataTable> dataTables = new List<DataTable>(6);
			
			// fetch always the body
			dataTables.Add(dataSet.Tables[tableIndex]);
			tableIndex++;

			// optionally fetch the print settings, sheets, pages, elements, element print settings
			if (fullContentRequired)
			{                
                // all sorted ascending by id or identic to hierarchy level
				if (printSettingsRequired)
				{
					// additional printsettings table
					dataTables.Add(dataSet.Tables[tableIndex]);
					tableIndex++;
				}

                // additional tables for sheets, pages and elements
				dataTables.Add(dataSet.Tables[tableIndex]);
				tableIndex++;
                dataTables.Add(dataSet.Tables[tableIndex]);
				tableIndex++;
                dataTables.Add(dataSet.Tables[tableIndex]);
				tableIndex++;
                               
				if (printSettingsRequired)
				{
					// additional element printsettings table
					dataTables.Add(dataSet.Tables[tableIndex]);
					tableIndex++;
				}
			}

            // extract the template
            ExtractTemplate(formularTemplate, dataTables.ToArray(), fullContentRequired, printSettingsRequired);

            // Set to true for every template loaded here; the template body row does not supply
            // this value.
            formularTemplate.FulfilsVaendg = true;

            FormularBacksAllocator.AllocateBacks(formularTemplate);

			return formularTemplate;
		}

        /// <summary>
        /// Works like CreateFormularInstanceFromTemplateID but takes the caller's load flags, and
        /// returns null instead of throwing when no template is found.
        /// </summary>
        private FormularContainer CreateFormularInstance(string formularTemplateName, long? formularTemplateID, long patientID, bool fullContentRequired, bool backgroundImageRequired, bool printSettingsRequired) {

            FormularContainer formularTemplate = GetFormularTemplate(formularTemplateName, formularTemplateID, fullContentRequired, backgroundImageRequired, printSettingsRequired);

            if (formularTemplate == null) {

                return null;
            }

            formularTemplate.PatientID = patientID;
            formularTemplate.CreationDate = DateTime.Now;    
            
            return formularTemplate;
        }

        /// <summary>
        /// Public entry point with load flags. All failures are wrapped in
        /// FormularDatabaseException with the inner message in the text.
        /// </summary>
        public FormularContainer CreateFormularInstanceFromTemplateName(string formularTemplateName, long patientID, bool fullContentRequired, bool backgroundImageRequired, bool printSettingsRequired)
		{
            try
			{
                return CreateFormularInstance(formularTemplateName, null, patientID, fullContentRequired, backgroundImageRequired, printSettingsRequired);
			}
			catch (Exception ex)
			{
				throw new FormularDatabaseException(string.Format(SR.FormularDatabaseAccess_RetrieveFormTemplateFailed, ex.Message), ex);
			}
		}
		
		#region Data Extraction
		/// <summary>
		/// Given an array of data tables, one for each data hierarchy level, the data object wil be constructed and
		/// returned.
		/// </summary>
		/// <param name="tables">
		/// Must contain not null, the first element as body, optionally the second element as print settings, optionally the fourth element as
		/// element print settings.
		/// </param>
		/// <returns></returns>
		private static void ExtractTemplate(FormularContainer fc, DataTable[] tables, bool fullContentRequired, bool printSettingsRequired)
		{
            // tables must follow the layout built by GetFormularTemplate or
            // GetFormularInstanceFromID with the same flags; a shorter array makes the indexing
            // below throw IndexOutOfRangeException. Sheets must be extracted before pages, and
            // pages before elements, because each step attaches its rows to the objects created by
            // the previous one.
            if (fc == null)
            {
                throw new ArgumentNullException("fc");
            }
            if (tables == null)
            {
                throw new ArgumentNullException("tables");
            }

			int tableIndex = 0;

            // extract the master table which is always the template body
			ExtractTemplateBody(fc, tables[tableIndex]);
			tableIndex++;

			if (!fullContentRequired)
			{
				return;
			}

            // the master table was tried and tested, so go on with further tables
			if (printSettingsRequired)
			{
				// additional printsettings table
				ExtractTemplatePrintSettings(fc, tables[tableIndex]);
				tableIndex++;
			}

            ExtractTemplateSheets(fc, tables[tableIndex]);
			tableIndex++;

            ExtractTemplatePages(fc, tables[tableIndex]);
			tableIndex++;

            ExtractTemplateElements(fc, tables[tableIndex]);
			tableIndex++;
  					
			if (printSettingsRequired)
			{
				// Runs last because it looks up elements through GetAllElements, which works on
				// the page trees built by ExtractTemplateElements.
				ExtractTemplateElementPrintSettings(fc, tables[tableIndex]);
			}
		}

		private static void ExtractTemplateBody(FormularContainer fc, DataTable table)
		{
            if (fc == null)
            {
                throw new ArgumentNullException("fc");
            }
            if (table == null)
            {
                throw new ArgumentNullException("table");
            }
            if (table.Rows.Count < 1)
            {
                // A template must have a body row; without one the load fails with the
                // unique-identification message.
                throw new InvalidOperationException(string.Format(SR.FormularDatabaseAccess_FormTemplateUniqueIdentFailed, fc.FormularTemplateName));
            }

            // Cast unboxes the column value to the type of the default. An enum whose underlying
            // type matches the column's boxed type can be unboxed directly; a value of any other
            // type falls back to the given default. Only the first row is read.
            fc.FormularTemplateID = Cast(table.Rows[0], "formtemplateid", -1L);
			fc.FormularTemplateName = Cast(table.Rows[0], "name", String.Empty);
			fc.ClassName = Cast(table.Rows[0], "classname", String.Empty);
			fc.FormularSize = Cast(table.Rows[0], "formsize", FormularSize.A4);
			fc.IsDeleted = Cast(table.Rows[0], "isdeleted", false);
            fc.FormularType = Cast(table.Rows[0], "formtype", FormularType.Formular);
		}

		private static void ExtractTemplatePrintSettings(FormularContainer fc, DataTable table)
		{
            if (fc == null)
            {
                throw new ArgumentNullException("fc");
            }
            if (table == null)
            {
                throw new ArgumentNullException("table");
            }

            // When there is no print settings row, PrintSettings is left untouched rather than
            // given an empty object.
            if (table.Rows.Count < 1)
			{
				return;
			}

			fc.PrintSettings = new FormularPrintSettings();

            // A DBNull id becomes -1 rather than null, so loaded settings always carry an id.
            fc.PrintSettings.FormularTemplatePrintSettingsID = (long?)Cast(table.Rows[0], "formtemplateprintsettingsid", -1L);
			fc.PrintSettings.FontName = Cast(table.Rows[0], "fontname", String.Empty);
			// The column is unboxed as short and then widened to double. A value of any other CLR
			// type takes the default 11.
			fc.PrintSettings.FontSize = (double)Cast(table.Rows[0], "fontsize", (short)11);
			fc.PrintSettings.FontWeight = Cast(table.Rows[0], "fontweight", String.Empty);
			fc.PrintSettings.FontStyle = Cast(table.Rows[0], "fontstyle", String.Empty);
			fc.PrintSettings.PrintBackground = Cast(table.Rows[0], "printbackgroundimage", false);
			fc.PrintSettings.FormularTemplateID = Cast(table.Rows[0], "formtemplateid", -1L);
            fc.PrintSettings.DiagnosisTextKV = Cast(table.Rows[0], "diagnosistextkv", DiagnosisTextPrinting.NoPrint);
			fc.PrintSettings.DiagnosisTextBG = Cast(table.Rows[0], "diagnosistextbg", DiagnosisTextPrinting.NoPrint);
            fc.PrintSettings.DiagnosisTextPriv = Cast(table.Rows[0], "diagnosistextpriv", DiagnosisTextPrinting.NoPrint);
            fc.PrintSettings.StandardOutputDevice = Cast(table.Rows[0], "standardoutputdevice", StandardOutputDevice.DefaultPrinter);
			fc.PrintSettings.PrintStamp = Cast(table.Rows[0], "printstamp", true);
            fc.PrintSettings.PrintDate = Cast(table.Rows[0], "printdate", true);
		}

        private static void ExtractTemplateSheets(FormularContainer fc, DataTable table)
		{
            if (fc == null)
            {
                throw new ArgumentNullException("fc");
            }
            if (table == null)
            {
                throw new ArgumentNullException("table");
            }
            
            // One sheet per row, in row order. The following extraction steps attach pages and
            // elements to these objects.
            FormularSheet[] sheets = new FormularSheet[table.Rows.Count];
			
            for (int i = 0; i < sheets.Length; i++)
			{
				if (table.Rows[i] == null)
				{
					continue;
				}

				sheets[i] = new FormularSheet();

                sheets[i].FormularTemplateSheetID = Cast(table.Rows[i], "formtemplatesheetid", -1L);
				sheets[i].FormularTemplateID = Cast(table.Rows[i], "formtemplateid", -1L);
				sheets[i].SheetNumber = Cast(table.Rows[i], "sheetnumber", -1);
			}

			fc.FormularSheets = sheets;
		}

        private static void ExtractTemplatePages(FormularContainer fc, DataTable table)
		{
            if (fc == null)
            {
                throw new ArgumentNullException("fc");
            }
            if (table == null)
            {
                throw new ArgumentNullException("table");
            }
		    // Pages can only be attached to sheets; when there are none, the page rows are
		    // ignored.
		    if (fc.FormularSheets == null || fc.FormularSheets.Length < 1)
		    {
		        return;
		    }

            FormularPage formularPage;

			for (int i = 0; i < table.Rows.Count; i++)
			{
				if (table.Rows[i] == null) { continue; }

                formularPage = new FormularPage();

                formularPage.FormularTemplatePageID = Cast(table.Rows[i], "formtemplatepageid", -1L);
                formularPage.IsFrontPage = Cast(table.Rows[i], "isfrontpage", true);
				formularPage.FormularTemplateSheetID = Cast(table.Rows[i], "formtemplatesheetid", -1L);
				formularPage.SerializedBackgroundImage = Cast<byte[]>(table.Rows[i], "backgroundimage", null);
                formularPage.ControlClassName = Cast(table.Rows[i], "classname", String.Empty);
                formularPage.SerializedSize = Cast<string>(table.Rows[i], "size", null);
                formularPage.IsLandscape = Cast(table.Rows[i], "islandscape", false);
				
                // A page is attached to every sheet with the matching template sheet id, on the
                // side given by IsFrontPage. A later row for the same side replaces an earlier
                // one, and pages whose sheet is not loaded are dropped.
                for (int j = 0; j < fc.FormularSheets.Length; j++)
				{
					if (fc.FormularSheets[j] == null || fc.FormularSheets[j].FormularTemplateSheetID != formularPage.FormularTemplateSheetID)
					{
						continue;
					}

                    if (formularPage.IsFrontPage)
                    {
                        fc.FormularSheets[j].FrontPage = formularPage;
                    }
                    else
                    {
                        fc.FormularSheets[j].BackPage = formularPage;
                    }
				}
			}
		}
		
		/// <summary>
		/// Groups element rows by template page id, drops rows whose page is not loaded, and builds
		/// each page's element tree from ParentFormularTemplateElementID. Within each level,
		/// elements keep their row order.
		/// </summary>
		private static void ExtractTemplateElements(FormularContainer fc, DataTable table)
		{
            if (fc == null)
            {
                throw new ArgumentNullException("fc");
            }
            if (table == null)
            {
                throw new ArgumentNullException("table");
            }
		    if (fc.FormularSheets == null || fc.FormularSheets.Length < 1)
		    {
		        return;
		    }

	        // page tmplatepageid -> page
		    // all elements for a page
		    Dictionary<long, List<FormularElement>> dict = new Dictionary<long, List<FormularElement>>(1);

			Dictionary<long, FormularPage> dictPage = new Dictionary<long, FormularPage>(1);

			// add a new element list for every page
			for (int i = 0; i < fc.FormularSheets.Length; i++)
			{
				FormularPage[] pages = new FormularPage[] { fc.FormularSheets[i].FrontPage, fc.FormularSheets[i].BackPage };

                for (int j = 0; j < pages.Length; j++)
                {
                    if (pages[j] == null)
				    {
					    continue;
				    }

					// store it for assignment in second loop
                    dict[pages[j].FormularTemplatePageID] = new List<FormularElement>(table.Rows.Count);
					dictPage[pages[j].FormularTemplatePageID] = pages[j];
                }
			}

            // fill all elements in their respective element lists
            FormularElement formularElement;
            for (int i = 0; i < table.Rows.Count; i++)
			{
                if (table.Rows[i] == null) { continue; }

                formularElement = new FormularElement();

				formularElement.FormularTemplateElementID = Cast(table.Rows[i], "formtemplateelementid", -1L);
				formularElement.Name = Cast(table.Rows[i], "name", String.Empty);
				formularElement.ClassName = Cast(table.Rows[i], "classname", String.Empty);
				formularElement.FormularTemplatePageID = Cast(table.Rows[i], "formtemplatepageid", -1L);
				formularElement.SerializedLocation = Cast<string>(table.Rows[i], "location", null);
				formularElement.ParentFormularTemplateElementID = Cast<long?>(table.Rows[i], "parentformtemplateelementid", null);
				formularElement.Type = Cast(table.Rows[i], "type", FormularElementType.Simple);

                // Elements of pages not found on any sheet are discarded.
                if (!dict.ContainsKey(formularElement.FormularTemplatePageID))
				{
					continue;
				}

				dict[formularElement.FormularTemplatePageID].Add(formularElement);                
			}

			// assign the true build trees; beginning with local root element (level 0 => parentid == null)
			foreach (KeyValuePair<long, List<FormularElement>> kvp in dict)
			{
				if (!dictPage.ContainsKey(kvp.Key) || dictPage[kvp.Key] == null)
				{
					continue;
				}

                // Roots are the elements whose template parent id is null, and BuildElementsTree
                // attaches the rest recursively. An element whose parent is not in the same page's
                // list never appears in the tree.
                dictPage[kvp.Key].Elements = new List<FormularElement>(FormularDatabaseAccess.BuildElementsTree(null, kvp.Value.ToArray(), true) ?? new FormularElement[]{});
			}
		}

        /// <summary>
        /// Maps the print settings rows by template element id and assigns them to the matching
        /// loaded elements. A later row for the same element replaces an earlier one, and settings
        /// for unknown elements are ignored.
        /// </summary>
        private static void ExtractTemplateElementPrintSettings(FormularContainer fc, DataTable table)
		{
            if (fc == null)
            {
                throw new ArgumentNullException("fc");
            }
            if (table == null)
            {
                throw new ArgumentNullException("table");
            }
            if (fc.FormularSheets == null || fc.FormularSheets.Length < 1)
		    {
		        return;
		    }

            // element templateelementid -> element
            Dictionary<long, FormularElementPrintSettings> dictElementPrintSettings = new Dictionary<long, FormularElementPrintSettings>(table.Rows.Count);
                               
            // fill all element printsettings
            for (int i = 0; i < table.Rows.Count; i++)
            {
                if (table.Rows[i] == null) { continue; }

                FormularElementPrintSettings elementPrintSettings = new FormularElementPrintSettings();

                elementPrintSettings.FormularTemplateElementPrintSettingsID = Cast(table.Rows[i], "formtemplateelementprintsettingsid", -1L);
				elementPrintSettings.SerializedPrintLocation = Cast<string>(table.Rows[i], "location", null);
				elementPrintSettings.FontName = Cast<string>(table.Rows[i], "fontname", null);
				elementPrintSettings.FontSize = Cast(table.Rows[i], "fontsize", 12d);
				elementPrintSettings.FontWeight = Cast(table.Rows[i], "fontweight", String.Empty);
				elementPrintSettings.FontStyle = Cast(table.Rows[i], "fontstyle", String.Empty);
				elementPrintSettings.PrintElementText = Cast(table.Rows[i], "printtext", true);
                elementPrintSettings.FormularTemplateElementID = Cast(table.Rows[i], "formtemplateelementid", -1L);
				elementPrintSettings.SerializedPrintArea = Cast<string>(table.Rows[i], "printarea", null);
				elementPrintSettings.Alignment = Cast(table.Rows[i], "alignment", System.Drawing.StringAlignment.Near);
								
				dictElementPrintSettings[elementPrintSettings.FormularTemplateElementID] = elementPrintSettings;
            }

            FormularElement[] fes = fc.GetAllElements();

            // assign the print settings to their elements
            for (int i = 0; i < fes.Length; i++)
            {
                if (fes[i] == null || !dictElementPrintSettings.ContainsKey(fes[i].FormularTemplateElementID))
                {
                    continue;
                }

                fes[i].PrintSettings = dictElementPrintSettings[fes[i].FormularTemplateElementID];
            }
        }

		/// <summary>
		/// Returns the elements whose parent id equals parentElementID, each with ChildElements
		/// rebuilt by a recursive call using its own id. The first pass counts matches to size the
		/// array, and the second fills it in source order. Nullable comparison treats null as equal
		/// to null, so a null parentElementID selects the roots. Example: A(id 1, no parent), B(id
		/// 2, parent 1) and C(id 3, no parent) yield [A, C], with A.ChildElements [B]. Parent links
		/// must not form a cycle.
		/// </summary>
		private static FormularElement[] BuildElementsTree(long? parentElementID, FormularElement[] sourceElements, bool sortByTemplateID)
		{
		    if (sourceElements == null)
		    {
                return new FormularElement[] { };
		    }

			// count childen with the same parentid
		    int elementLevelCount = 0;
		    for (int i = 0; i < sourceElements.Length; i++)
		    {
                if (sourceElements[i] == null || 
                    (sortByTemplateID ? sourceElements[i].ParentFormularTemplateElementID : sourceElements[i].ParentFormularInstanceElementID) != parentElementID)
				{
					continue;
				}
				elementLevelCount++;
		    }

             //create
			FormularElement[] result = new FormularElement[elementLevelCount];
             // extract
			for (int i = 0, j = 0; i < sourceElements.Length && j < elementLevelCount; i++)
			{
                if (sourceElements[i] == null || (sortByTemplateID ? sourceElements[i].ParentFormularTemplateElementID : sourceElements[i].ParentFormularInstanceElementID) != parentElementID)
				{
					continue;
				}

                result[j] = sourceElements[i];
                // ask for the right children these time including itself as possible parent (overhead)
                result[j].ChildElements = new List<FormularElement>(BuildElementsTree(sortByTemplateID ? result[j].FormularTemplateElementID : result[j].FormularInstanceElementID, sourceElements, sortByTemplateID) ?? new FormularElement[]{});

				j++;
		    }

			return result;
		}
		#endregion Data Extraction

		#region Generics
		/// <summary>
		/// Casts a DataRow fields column value to a propper type.
		/// </summary>
		/// <typeparam name="T">Expected type</typeparam>
		/// <param name="row">Must be not null.</param>
        /// <param name="columnName">Must be not null.</param>
		/// <returns>Desired type value; if cast failes or the DBNull or is retrieved, defaultValue is returned</returns>
		private static T Cast<T>(DataRow row, string columnName, T defaultValue)
		{
            // Missing columns, unboxing to a different type and other failures are traced and
            // answered with the default, so bad data never throws from here; only null arguments
            // do. Example: Cast(row, "formsize", FormularSize.A4) returns A4 both for DBNull and
            // for a value that cannot be unboxed to FormularSize.
            if (row == null)
            {
                throw new ArgumentNullException("row");
            }
            if (columnName == null)
            {
                throw new ArgumentNullException("columnName");
            }
				
			try
			{
                if (row.IsNull(columnName))
				{
					return defaultValue;
				}
				
				return (T)row[columnName];
			}
			catch (Exception ex)
			{
				Trace.WriteLine(string.Format("Fehler in Dal.Forms.FormularDA.Cast <T>: {0}", ex.Message));
			}

			return defaultValue;
		}
		#endregion Generics

        #region Reader
        /// <summary>
        /// Fills the template element fields from the current reader row, so the caller must have
        /// positioned the reader with Read first.
        /// </summary>
        internal void FillFormularTemplateElement(FormularElement formularTemplateElement, DataReaderHelper dataReaderHelper)
        {
            formularTemplateElement.FormularTemplateElementID = dataReaderHelper.GetInt64("FormTemplateElementID");
            formularTemplateElement.Name = dataReaderHelper.GetString("Name", 0);
            formularTemplateElement.ClassName = dataReaderHelper.GetString("ClassName", 0);
            formularTemplateElement.FormularTemplatePageID = dataReaderHelper.GetInt64("FormTemplatePageID");
            formularTemplateElement.SerializedLocation = dataReaderHelper.GetString("Location", 0);
            formularTemplateElement.ParentFormularTemplateElementID = (long?)dataReaderHelper.GetValue("ParentFormTemplateElementID", null);
            formularTemplateElement.Type = (FormularElementType)dataReaderHelper.GetInt32("Type");
        }
        
        /// <summary>
        /// Fills the instance element fields from the current reader row. Value and Data default to
        /// null when absent.
        /// </summary>
        internal void FillFormularInstanceElement(FormularElement formularInstanceElement, DataReaderHelper dataReaderHelper)
        {
            formularInstanceElement.FormularInstanceElementID = dataReaderHelper.GetInt64("FormInstanceElementID");
            formularInstanceElement.Text = dataReaderHelper.GetString("Value", null);
            formularInstanceElement.FormularInstancePageID = dataReaderHelper.GetInt64("FormInstancePageID");
            formularInstanceElement.FormularTemplateElementID = dataReaderHelper.GetInt64("FormTemplateElementID");
            formularInstanceElement.ParentFormularInstanceElementID = (long?)dataReaderHelper.GetValue("ParentFormInstanceElementID", null);
            formularInstanceElement.SerializedData = dataReaderHelper.GetString("Data", null);
        }
        #endregion

        /// <summary>
		/// For a given formularInstanceID, a formularInstance is return containing the payloads.
		/// </summary>
		/// <param name="formularInstanceID">Type Int32.</param>
		/// <returns>Type FormularTemplate.</returns>
		public FormularContainer GetFormularInstanceFromID(long formularInstanceID)
		{
			try  
			{
                // Requests full content, template data and print settings, but no background
                // image.
                FormularContainer fc = GetFormularInstanceFromID(formularInstanceID, true, true, false, true);

                // An instance with no sheets is treated as not found.
                if (fc == null || fc.FormularSheets == null || fc.FormularSheets.Length == 0)              
                {
                    return null;
                }

                // Marks the form as an e-prescription when its description, with leading spaces
                // trimmed, starts with the resource text SR.EPrescription, compared
                // case-insensitively with the invariant culture.
                if (!string.IsNullOrEmpty(fc.FormularInstanceDescription) &&
                    fc.FormularInstanceDescription.TrimStart(' ').StartsWith(SR.EPrescription, StringComparison.InvariantCultureIgnoreCase)) {

                    fc.IsEPrescription = true;
                }

                return fc;
            }
			catch (Exception ex)
			{
                throw new FormularDatabaseException(string.Format(SR.FormularDatabaseAccess_RetrieveFormInstanceFailed, formularInstanceID, ex.Message), ex);
			}
		}
        
        /// <summary>
        /// For a given formularInstanceID, a formularInstance is return containing the payloads.
        /// </summary>
        /// <param name="formularInstanceID">Type Int32.</param>
        /// <returns>Type FormularTemplate.</returns>
        public FormularContainer GetFormularInstanceFromID(long formularInstanceID, bool fullContentRequired, bool templateDataRequired, bool backgroundImageRequired, bool printSettingsRequired) {

            try  {

                // Full content needs the template structure to attach the instance rows to, so it
                // always implies template data.
                templateDataRequired = fullContentRequired ? true : templateDataRequired;

                // Expected table layout: first, if template data is required, the template tables
                // in GetFormularTemplate's order (body, optional print settings, sheets, pages,
                // elements, optional element print settings); then the instance body; then, with
                // full content, the instance sheets, pages and elements. tableIndex steps past all
                // template tables even when only the body is extracted. Example: full content with
                // print settings expects ten tables, with the instance body at index 6.
                DBCommandWrapper dbCommand = dbContext.GetStoredProcCommandWrapper("sp_GetFormInstance");
                dbCommand.AddInParameter("instanceid", DbType.Int64, formularInstanceID);
                dbCommand.AddInParameter("fullcontentrequired", DbType.Boolean, fullContentRequired);
                dbCommand.AddInParameter("templatedatarequired", DbType.Boolean, templateDataRequired);
                dbCommand.AddInParameter("backgroundImageRequired", DbType.Boolean, backgroundImageRequired);
                dbCommand.AddInParameter("printsettingsrequired", DbType.Boolean, printSettingsRequired);

                DataSet dataSet = dbContext.ExecuteDataSet(dbCommand);

                if (dataSet == null) { return null; }
                // No table, or an empty first table, means the instance does not exist.
                if (!(dataSet.Tables.Count >= 1 && dataSet.Tables[0] != null && dataSet.Tables[0].Rows != null) || dataSet.Tables[0].Rows.Count < 1) { return null; }

                FormularContainer formularInstance = new FormularContainer();

                int tableIndex = 0;
                List<DataTable> dataTables = new List<DataTable>(6);

                // fetch template and instance data
                if (templateDataRequired) {
                    
                    dataTables.Add(dataSet.Tables[tableIndex]);
                    tableIndex++;

                    if (printSettingsRequired) {

                        dataTables.Add(dataSet.Tables[tableIndex]);
                        tableIndex++;
                    }

                    dataTables.Add(dataSet.Tables[tableIndex]);
                    tableIndex++;

                    dataTables.Add(dataSet.Tables[tableIndex]);
                    tableIndex++;

                    dataTables.Add(dataSet.Tables[tableIndex]);
                    tableIndex++;

                    if (printSettingsRequired) {

                        dataTables.Add(dataSet.Tables[tableIndex]);
                        tableIndex++;
                    }

                    // extract template & instance
                    ExtractTemplate(formularInstance, dataTables.ToArray(), fullContentRequired, printSettingsRequired);
                }

                // if data already fetched, only fetch the instance
                dataTables.Clear();

                // fetch & extract instance data
                dataTables.Add(dataSet.Tables[tableIndex]);
                tableIndex++;

                if (fullContentRequired) {

                    dataTables.Add(dataSet.Tables[tableIndex]);
                    tableIndex++;

                    dataTables.Add(dataSet.Tables[tableIndex]);
                    tableIndex++;

                    dataTables.Add(dataSet.Tables[tableIndex]);
                    tableIndex++;
                }

                ExtractInstance(formularInstance, dataTables.ToArray(), fullContentRequired);

                // Ids below 1 are treated as not found. ExtractInstanceBody already stops early
                // for null or negative ids, and this check also rejects 0.
                if (formularInstance.FormularInstanceID == null || (long)formularInstance.FormularInstanceID < 1) {

                    return null;
                }

                FormularBacksAllocator.AllocateBacks(formularInstance);

                return formularInstance;
            }
            catch (Exception ex) {

                throw new FormularDatabaseException(string.Format(SR.FormularDatabaseAccess_RetrieveFormInstanceFailed, formularInstanceID, ex.Message), ex);
            }
        }
		
		/// <summary>
		/// Reads the instance body and, with full content, its sheets, pages and elements, matching
		/// each onto the template objects already in fc where possible.
		/// </summary>
		private static void ExtractInstance(FormularContainer fc, DataTable[] tables, bool fullContentRequired)
		{
            if (fc == null)
            {
                throw new ArgumentNullException("fc");
            }
            if (tables == null)
            {
                throw new ArgumentNullException("tables");
            }

			int tableIndex = 0;

			// extract the master table which is always the templates and instance body
            ExtractInstanceBody(fc, tables[tableIndex]);
			tableIndex++;

			if (fullContentRequired)
			{
                // the master table was tried and tested, so go on with further tables
                ExtractInstanceSheets(fc, tables[tableIndex]);
				tableIndex++;

                ExtractInstancePages(fc, tables[tableIndex]);
				tableIndex++;

                ExtractInstanceElements(fc, tables[tableIndex]);
			}
		}
		
		private static void ExtractInstanceBody(FormularContainer fc, DataTable table)
		{
            if (fc == null)
            {
                throw new ArgumentNullException("fc");
            }
            if (table == null)
            {
                throw new ArgumentNullException("table");
            }
            // With no body row fc is left untouched, and GetFormularInstanceFromID then returns
            // null because of its id check.
            if (table.Rows.Count < 1)
            {
                return;
            }

            fc.FormularInstanceID = Cast(table.Rows[0], "forminstanceid", (long?)null);
            // A null or negative id stops extraction, so the remaining fields keep their template
            // values.
            if (fc.FormularInstanceID == null || (long)fc.FormularInstanceID < 0)
            {
                return;
            }

			fc.FormularTemplateID = Cast(table.Rows[0], "formtemplateid", -1L);
			fc.OriginalFormularInstanceID = Cast(table.Rows[0], "originalforminstanceid", (long?)null);
			// A missing creation date defaults to the moment of loading.
			fc.CreationDate = Cast(table.Rows[0], "creationdate", DateTime.Now);
			fc.ModificationDate = Cast<DateTime?>(table.Rows[0], "modificationdate", null);
			fc.FormularInstanceDescription = Cast(table.Rows[0], "description", String.Empty);
			fc.PatientID = Cast(table.Rows[0], "patientid", -1L);
			fc.EgkExportDate = Cast<DateTime?>(table.Rows[0], "egkexportdate", null);
			fc.PrintDate = Cast<DateTime?>(table.Rows[0], "printdate", null);
            fc.FulfilsVaendg = Cast(table.Rows[0], "fulfilsvaendg", false);
		}

        /// <summary>
        /// Fills fc.FormularSheets by row index. The sheet matching a row's template sheet id is
        /// reused and updated, otherwise a new sheet is created, and either way it goes into slot
        /// i. Example: template sheets [S5, S6] with rows for 6 and then 5 leave the array as [S6,
        /// S5]. The array keeps its template length, so it needs at least as many slots as there
        /// are rows.
        /// </summary>
        private static void ExtractInstanceSheets(FormularContainer fc, DataTable table)
        {
            if (fc == null)
            {
                throw new ArgumentNullException("fc");
            }
            if (table == null)
            {
                throw new ArgumentNullException("table");
            }
            
            // Only created when no template sheets were loaded.
            if (fc.FormularSheets == null)
            {
                fc.FormularSheets = new FormularSheet[table.Rows.Count];
            }
            
            for (int i = 0; i < table.Rows.Count; i++)
            {
                // associate with an already existing template sheet
                long formTemplateSheetID = Cast(table.Rows[i], "formtemplatesheetid", -1L);
                FormularSheet formSheet = fc.GetSheetByTemplateID(formTemplateSheetID);

                // neue sheet
                if (formSheet == null)
                {
                    formSheet = new FormularSheet();
                    formSheet.FormularTemplateSheetID = formTemplateSheetID;
                }
                
                formSheet.FormularInstanceSheetID = Cast(table.Rows[i], "forminstancesheetid", -1L);
                formSheet.FormularInstanceID = Cast(table.Rows[i], "forminstanceid", -1L);
                formSheet.SheetNumber = Cast(table.Rows[i], "sheetnumber", 0);

                fc.FormularSheets[i] = formSheet;
            }
        }

        /// <summary>
        /// Matches each row to the template page with the same template page id and updates it in
        /// place, or creates a new page. Pages are then attached to their sheet only where that
        /// side is still empty, so a reused page stays where it already is and a new page for an
        /// occupied side is discarded.
        /// </summary>
        private static void ExtractInstancePages(FormularContainer fc, DataTable table)
        {
            if (fc == null)
            {
                throw new ArgumentNullException("fc");
            }
            if (table == null)
            {
                throw new ArgumentNullException("table");
            }
		    if (fc.FormularSheets == null)
		    {
		        return;
		    }

            for (int i = 0; i < table.Rows.Count; i++)
            {
                // associate with an already existing template page
                long pageTemplateID = Cast(table.Rows[i], "formtemplatepageid", -1L);
                FormularPage page = fc.GetPageByTemplateID(pageTemplateID);

				// new page
                if (page == null)
                {
                    page = new FormularPage();
                    page.FormularTemplatePageID = pageTemplateID;
                }
                
                page.FormularInstancePageID = Cast(table.Rows[i], "forminstancepageid", -1L);
                page.FormularInstanceSheetID = Cast(table.Rows[i], "forminstancesheetid", -1L);
                page.FormularTemplateSheetID = Cast(table.Rows[i], "formtemplatesheetid", -1L);
                page.IsFrontPage = Cast(table.Rows[i], "isfrontpage", true);

				// assign that page to its respective sheet
				FormularSheet sheet = fc.GetSheetByTemplateID(page.FormularTemplateSheetID);
				if (sheet == null)
				{
					continue;
				}

                if (page.IsFrontPage && sheet.FrontPage == null)
                {
                    sheet.FrontPage = page;
                }

                if (!page.IsFrontPage && sheet.BackPage == null)
                {
                    sheet.BackPage = page;
                }
            }           
        }

        /// <summary>
        /// When a template element with the row's template id exists, it is updated in place with
        /// the instance values; otherwise a new element is created with only the fields set here.
        /// Elements are grouped per template page in row order and rebuilt into trees by template
        /// parent id.
        /// </summary>
        private static void ExtractInstanceElements(FormularContainer fc, DataTable table)
        {
            if (fc == null)
            {
                throw new ArgumentNullException("fc");
            }
            if (table == null)
            {
                throw new ArgumentNullException("table");
            }

            FormularElement[] elements = new FormularElement[table.Rows.Count];

            // number of elements per template page
            Dictionary<long, int> pageIDs = new Dictionary<long, int>(1);

            for (int i = 0; i < table.Rows.Count; i++)
            {
                long elementTemplateID = Cast(table.Rows[i], "formtemplateelementid", -1L);
                FormularElement element = fc.GetElementByTemplateID(elementTemplateID);

                if (element == null)
                {
                    element = new FormularElement();
                    element.FormularTemplateElementID = elementTemplateID;
                }

                element.FormularInstanceElementID = Cast(table.Rows[i], "forminstanceelementid", -1L);
                element.Text = Cast<string>(table.Rows[i], "value", null);
                element.FormularInstancePageID = Cast(table.Rows[i], "forminstancepageid", -1L);
                element.ParentFormularInstanceElementID = Cast<long?>(table.Rows[i], "parentforminstanceelementid", null);
                element.SerializedData = Cast<string>(table.Rows[i], "data", null);
                element.FormularTemplatePageID = Cast(table.Rows[i], "formtemplatepageid", -1L);
				
                elements[i] = element;

                // count how often a page presides
                if (pageIDs.ContainsKey(element.FormularTemplatePageID))
                {
                    // Counts the elements per template page, so each page's array below can be
                    // sized exactly.
                    pageIDs[element.FormularTemplatePageID] = pageIDs[element.FormularTemplatePageID] + 1;
                }
                else
                {
                    pageIDs[element.FormularTemplatePageID] = 1;
                }
            }

			// now, assign the true build trees; beginning with local root element (level 0 => parentid == null)
            foreach (KeyValuePair<long, int> pageIDKvp in pageIDs)
            {
                // Rows whose template page is not loaded are left out of every tree.
                FormularPage page = fc.GetPageByTemplateID(pageIDKvp.Key);

				if (page == null)
				{
					continue;
				}

                // we already know how large the array will be, hence no double-loops
                FormularElement[] preElements = new FormularElement[pageIDKvp.Value];
				for (int i = 0, j = 0; i < elements.Length; i++)
                {
                    if (elements[i] == null || elements[i].FormularTemplatePageID != pageIDKvp.Key)
                    {
						continue;
                    }

					preElements[j] = elements[i];
					j++;
                }

                // BuildElementsTree also resets ChildElements on the reused template elements,
                // even for a page whose list is kept below.
                FormularElement[] formularElements = FormularDatabaseAccess.BuildElementsTree(null, preElements, true);

				// When the rebuilt root count equals the page's current top-level count, the
				// existing list object is kept; otherwise the page gets the rebuilt roots.
				if (formularElements == null || (page.Elements != null && page.Elements.Count == formularElements.Length))
				{
					continue;
				}

                page.Elements = new List<FormularElement>(formularElements);
            }
        }

        #region Template
        /// <summary>
		/// Fills the given formular category from the database by its category id.
		/// </summary>
		/// <param name="formularCategory">Type FormularCategory.</param>
		/// <returns>Type Boolean.</returns>
		private bool FillFormularTemplateCategory(FormularCategory formularCategory)
		{
            // Loads one category by CategoryID and fills the object. Returns false when the
            // argument is null or no row comes back. The using block disposes the reader on every
            // path.
            if (formularCategory == null)
            {
                return false;
            }

            SqlParameter formTemplateCategoryIDSqlParom = new SqlParameter("@formTemplateCategoryID", DbType.Int64);
            formTemplateCategoryIDSqlParom.Value = formularCategory.CategoryID;

            StoredProcedure selectFormTemplateCategoryByID = new StoredProcedure("sp_SelectFormTemplateCategoryByID", formTemplateCategoryIDSqlParom, StoredProcedureExecutionType.IDataReader);

            using (IDataReader dataReader = ExecuteStoredProcedure(selectFormTemplateCategoryByID) as IDataReader)
            {
                if (!dataReader.Read())
                {
                    Trace.TraceWarning(string.Format("error requesting formular template category '{0}'.", formularCategory.CategoryID));
                    return false;
                }

                if (!FillFormularTemplateCategory(formularCategory, new DataReaderHelper(dataReader)))
                {
                    return false;
                }
            }

			return true;
		}

		/// <summary>
		/// The parent category id is nullable, and a DBNull parent gives null.
		/// </summary>
		private bool FillFormularTemplateCategory(FormularCategory formularCategory, DataReaderHelper dataReaderHelper)
		{
			if (formularCategory == null || dataReaderHelper == null)
			{
				return false;
			}

            formularCategory.CategoryID = dataReaderHelper.GetInt64("formTemplateCategoryID");
			formularCategory.CategoryName = dataReaderHelper.GetString("name", 0);
            formularCategory.ParentCategoryID = (long?)dataReaderHelper.GetValue("formTemplateParentCategoryID", null);

			return true;
		}
		
		/// <summary>
		/// Save all data of a printsetting in database.
		/// </summary>
		/// <param name="formularPrintSettings"></param>
		private bool UpdateFormularTemplatePrintSettings(FormularPrintSettings formularPrintSettings)
		{
            // Updates the template print settings row and then each printer settings entry,
            // inserting entries that have no id of their own. Once the settings are non-null it
            // always returns true; failures surface as exceptions.
            if (formularPrintSettings == null)
            {
                return false;
            }

            // START save of the formTemplPrintSetting in database. If it's not save successfully then an exception is thrown.
            SqlParameter fontNameSqlParam = new SqlParameter("@fontName", DbType.AnsiString);
            fontNameSqlParam.Value = formularPrintSettings.FontName;

            SqlParameter fontSizeSqlParam = new SqlParameter("@fontSize", DbType.Decimal);
            fontSizeSqlParam.Value = formularPrintSettings.FontSize;

            SqlParameter fontWeightSqlParam = new SqlParameter("@fontWeight", DbType.AnsiString);
            fontWeightSqlParam.Value = formularPrintSettings.FontWeight;

            SqlParameter fontStyleSqlParam = new SqlParameter("@fontStyle", DbType.AnsiString);
            fontStyleSqlParam.Value = formularPrintSettings.FontStyle;

            SqlParameter printBackgroundImageSqlParam = new SqlParameter("@printBackgroundImage", DbType.Boolean);
            printBackgroundImageSqlParam.Value = formularPrintSettings.PrintBackground;

            SqlParameter formTemplateIDSqlParam = new SqlParameter("@formTemplateID", DbType.Int64);
            formTemplateIDSqlParam.Value = formularPrintSettings.FormularTemplateID;

            SqlParameter diagnosisTextKVSqlParam = new SqlParameter("@diagnosisTextKV", DbType.Int32);
            diagnosisTextKVSqlParam.Value = formularPrintSettings.DiagnosisTextKV;

            SqlParameter diagnosisTextBGSqlParam = new SqlParameter("@diagnosisTextBG", DbType.Int32);
            diagnosisTextBGSqlParam.Value = formularPrintSettings.DiagnosisTextBG;

            SqlParameter diagnosisTextPrivSqlParam = new SqlParameter("@diagnosisTextPriv", DbType.Int32);
            diagnosisTextPrivSqlParam.Value = formularPrintSettings.DiagnosisTextPriv;

            SqlParameter standardOutputDevice = new SqlParameter("@standardOutputDevice", DbType.Int32);
            standardOutputDevice.Value = formularPrintSettings.StandardOutputDevice;

            SqlParameter printStamp = new SqlParameter("@printStamp", DbType.Boolean);
            printStamp.Value = formularPrintSettings.PrintStamp;

            SqlParameter printDate = new SqlParameter("@printDate", DbType.Boolean);
            printDate.Value = formularPrintSettings.PrintDate;

            SqlParameter formTemplatePrintSettingsID = new SqlParameter("@formTemplatePrintSettingsID", DbType.Int64);
            formTemplatePrintSettingsID.Value = formularPrintSettings.FormularTemplatePrintSettingsID;
            // END save of the formTemplPrintSetting in database. If it's not save successfully then an exception is thrown.

            StoredProcedure updateFormTemplatePrintSettingsByID = new StoredProcedure("sp_UpdateFormTemplatePrintSettingsByID", new SqlParameter[] { fontNameSqlParam, fontSizeSqlParam, fontWeightSqlParam, fontStyleSqlParam, printBackgroundImageSqlParam, formTemplateIDSqlParam, diagnosisTextKVSqlParam, diagnosisTextBGSqlParam, diagnosisTextPrivSqlParam, standardOutputDevice, printStamp, printDate, formTemplatePrintSettingsID }, StoredProcedureExecutionType.NonQuery);
            this.ExecuteStoredProcedure(updateFormTemplatePrintSettingsByID);

			// Only the dictionary values are used. UpdateFormularTemplatePrinterSettings decides
			// between update and insert for each one.
			foreach (KeyValuePair<string, FormularPrinterSettings> keyvalue in formularPrintSettings.PrinterSettings)
			{
                // overall the print settings
                this.UpdateFormularTemplatePrinterSettings(keyvalue.Value);
			}

			return true;
		}

		private bool UpdateFormularTemplatePrinterSettings(FormularPrinterSettings formularPrinterSetting)
		{
            if (formularPrinterSetting == null)
            {
                return false;
            }

            // An entry without its own id is inserted under its FormularTemplatePrintSettingsID,
            // which must hold a value, because explicitly casting an empty nullable throws
            // InvalidOperationException.
            if (formularPrinterSetting.FormularTemplatePrinterSettingsID == null)
            {
                InsertFormularTemplatePrinterSettings(formularPrinterSetting, (long)formularPrinterSetting.FormularTemplatePrintSettingsID); 
            }
            else 
            {
                SqlParameter formTemplatePrintSettingsIDSqlParam = new SqlParameter("@formTemplatePrintSettingsID", DbType.Int64);
                formTemplatePrintSettingsIDSqlParam.Value = formularPrinterSetting.FormularTemplatePrintSettingsID;

                SqlParameter deviationLeftCornerSqlParam = new SqlParameter("@deviationLeftCorner", DbType.Int32);
                deviationLeftCornerSqlParam.Value = formularPrinterSetting.DeviationLeftCorner;

                SqlParameter deviationUpCornerSqlParam = new SqlParameter("@deviationUpCorner", DbType.Int32);
                deviationUpCornerSqlParam.Value = formularPrinterSetting.DeviationUpCorner;

                SqlParameter marginsSqlParam = new SqlParameter("@margins", DbType.Xml);
                marginsSqlParam.Value = formularPrinterSetting.SerializedMargins;

                SqlParameter printerNameSqlParam = new SqlParameter("@printerName", DbType.AnsiString);
                printerNameSqlParam.Value = formularPrinterSetting.PrinterName;

                SqlParameter landscapeOrientationSqlParam = new SqlParameter("@landscapeOrientation", DbType.Boolean);
                landscapeOrientationSqlParam.Value = formularPrinterSetting.LandscapeOrientation;

                SqlParameter paperSizeSqlParam = new SqlParameter("@paperSize", DbType.Xml);
                paperSizeSqlParam.Value = formularPrinterSetting.SerializedSelectedPaperSize;

                SqlParameter paperSourcesSqlParam = new SqlParameter("@paperSources", DbType.Xml);
                paperSourcesSqlParam.Value = formularPrinterSetting.SerializedPaperSources;

                SqlParameter  paperSourceSqlParam = new SqlParameter("@paperSource", DbType.Xml);
                paperSourceSqlParam.Value = formularPrinterSetting.SerializedSelectedPaperSource;

                SqlParameter formTemplatePrintSettingsSqlParam = new SqlParameter("@formTemplatePrinterSettingsID", DbType.Int64);
                formTemplatePrintSettingsSqlParam.Value = formularPrinterSetting.FormularTemplatePrinterSettingsID;

                SqlParameter isStationPrinterSqlParam = new SqlParameter("@isStationPrinter", DbType.Boolean);
                isStationPrinterSqlParam.Value = formularPrinterSetting.IsStationPrinter;

                StoredProcedure updateFormTemplatePrinterSettingsByID = new StoredProcedure("sp_UpdateFormTemplatePrinterSettingsByID", new SqlParameter[] { formTemplatePrintSettingsIDSqlParam, deviationLeftCornerSqlParam, deviationUpCornerSqlParam, marginsSqlParam, printerNameSqlParam, landscapeOrientationSqlParam, paperSizeSqlParam, paperSourcesSqlParam, paperSourceSqlParam, formTemplatePrintSettingsSqlParam, isStationPrinterSqlParam }, StoredProcedureExecutionType.NonQuery);

                this.ExecuteStoredProcedure(updateFormTemplatePrinterSettingsByID);
            }

            return true;
		}

		/// <summary>
		/// Save all data of the given formTemplSheet in database.
		/// For each page in the formTemplSheet the method updateFormTemplPage is called.
		/// </summary>
		/// <param name="formularSheet"></param>
		private bool UpdateFormularTemplateSheet(FormularSheet formularSheet)
		{
            // Updates the sheet row and then its front and back pages. The page updates recurse
            // into every element and child element, so a deep template update touches the whole
            // tree.
            if (formularSheet == null)
            {
                return false;
            }

            // START update of the sheet in database. If it's not update successfully then an exception is thrown.
            SqlParameter formIDSqlParam = new SqlParameter("@formTemplateID", DbType.Int64);
            formIDSqlParam.Value = formularSheet.FormularTemplateID;

            SqlParameter sheetNumberSqlParam = new SqlParameter("@sheetNumber", DbType.Int32);
            sheetNumberSqlParam.Value = formularSheet.SheetNumber;

            SqlParameter formTemplateSheetIDSqlParam = new SqlParameter("@formTemplateSheetID", DbType.Int64);
            formTemplateSheetIDSqlParam.Value = formularSheet.FormularTemplateSheetID;

            StoredProcedure updateFormTemplateSheetByID = new StoredProcedure("sp_UpdateFormTemplateSheetByID", new SqlParameter[] { formIDSqlParam, sheetNumberSqlParam, formTemplateSheetIDSqlParam }, StoredProcedureExecutionType.NonQuery);
            this.ExecuteStoredProcedure(updateFormTemplateSheetByID);

            if (formularSheet.FrontPage != null)
            {
                this.UpdateFormularTemplatePage(formularSheet.FrontPage);
            }

            if (formularSheet.BackPage != null)
            {
                this.UpdateFormularTemplatePage(formularSheet.BackPage);
            }

            return true;
		}

        /// <summary>
        /// Elements must be non-null here. Each top-level element is updated together with its
        /// children.
        /// </summary>
        private bool UpdateFormularTemplatePage(FormularPage formularPage)
		{
			if (formularPage == null)
			{
				return false;
			}

            SqlParameter isFrontPageSqlParam = new SqlParameter("@isFrontPage", DbType.Boolean);
            isFrontPageSqlParam.Value = formularPage.IsFrontPage;

            SqlParameter formTemplateSheetIDSqlParam = new SqlParameter("@formTemplateSheetID", DbType.Int64);
            formTemplateSheetIDSqlParam.Value = formularPage.FormularTemplateSheetID;

            SqlParameter backgroundImageSqlParam = new SqlParameter("@backgroundImage", DbType.Binary);
            backgroundImageSqlParam.Value = formularPage.SerializedBackgroundImage;

            SqlParameter classNameSqlParam = new SqlParameter("@className", DbType.AnsiString);
            classNameSqlParam.Value = formularPage.ControlClassName;

            SqlParameter sizeSqlParam = new SqlParameter("@size", DbType.Xml);
            sizeSqlParam.Value = formularPage.SerializedSize;

            SqlParameter islandscapeSqlParam = new SqlParameter("@isLandscape", DbType.Boolean);
            islandscapeSqlParam.Value = formularPage.IsLandscape;

            SqlParameter formTemplatePageIDSqlParam = new SqlParameter("@formTemplatePageID", DbType.Int64);
            formTemplatePageIDSqlParam.Value = formularPage.FormularTemplatePageID;

            StoredProcedure updateFormTemplatePageByID = new StoredProcedure("sp_UpdateFormTemplatePageByID", new SqlParameter[] { isFrontPageSqlParam, formTemplateSheetIDSqlParam, backgroundImageSqlParam, classNameSqlParam, sizeSqlParam, islandscapeSqlParam, formTemplatePageIDSqlParam }, StoredProcedureExecutionType.NonQuery);
            this.ExecuteStoredProcedure(updateFormTemplatePageByID);

            foreach (FormularElement formularTemplElement in formularPage.Elements)
			{
                this.UpdateFormularTemplateElement(formularTemplElement);
			}

			return true;
		}
		
		/// <summary>
		/// Updates the element row and its print settings, then recurses into ChildElements. Parent
		/// ids are written as stored on each object; this method does not recompute them.
		/// </summary>
		private bool UpdateFormularTemplateElement (FormularElement formularElement)
		{
            if (formularElement == null)
            {
                return false;
            }

            SqlParameter nameSqlParam = new SqlParameter("@name", DbType.AnsiString);
            nameSqlParam.Value = formularElement.Name;

            SqlParameter classNameSqlParam = new SqlParameter("@className", DbType.AnsiString);
            classNameSqlParam.Value = formularElement.ClassName;

            SqlParameter formTemplatePageIDSqlParam = new SqlParameter("@formTemplatePageID", DbType.Int64);
            formTemplatePageIDSqlParam.Value = formularElement.FormularTemplatePageID;

            SqlParameter locationSqlParam = new SqlParameter("@location", DbType.Xml);
            locationSqlParam.Value = formularElement.SerializedLocation;

            SqlParameter parentFormTemplateElementIDSqlParam = new SqlParameter("@parentFormTemplateElementID", DbType.Int64);
            parentFormTemplateElementIDSqlParam.Value = formularElement.ParentFormularTemplateElementID;

            SqlParameter typeSqlParam = new SqlParameter("@type", DbType.Int32);
            typeSqlParam.Value = formularElement.Type;

            SqlParameter formTemplateElementIDSqlParam = new SqlParameter("@formTemplateElementID", DbType.Int64);
            formTemplateElementIDSqlParam.Value = formularElement.FormularTemplateElementID;
            
            StoredProcedure updateFormTemplateElementByID = new StoredProcedure("sp_UpdateFormTemplateElementByID", new SqlParameter[] { nameSqlParam, classNameSqlParam, formTemplatePageIDSqlParam, locationSqlParam, parentFormTemplateElementIDSqlParam, typeSqlParam, formTemplateElementIDSqlParam }, StoredProcedureExecutionType.NonQuery);
            this.ExecuteStoredProcedure(updateFormTemplateElementByID);

            // Only existing element print settings are updated; this path has no insert.
            if (formularElement.PrintSettings != null)
            {
                this.UpdateFormularTemplateElementPrintSettings(formularElement.PrintSettings);
            }

            // save the element child elements
            foreach (FormularElement childFormularElement in formularElement.ChildElements)
            {
                // save without the need of changing the parentid
                this.UpdateFormularTemplateElement(childFormularElement);
            }

			return true;
		}

		/// <summary>
		/// Updates one element print settings row, addressed by
		/// FormularTemplateElementPrintSettingsID.
		/// </summary>
		private bool UpdateFormularTemplateElementPrintSettings(FormularElementPrintSettings formularElementPrintSettings)
		{
            if (formularElementPrintSettings == null)
            {
                return false;
            }

            // START update of the formTemplElementPrintSettings in database. If it's not update successfully then an exception is thrown.
            SqlParameter locationSqlParam = new SqlParameter("@location", DbType.Xml);
            locationSqlParam.Value = formularElementPrintSettings.SerializedPrintLocation;

            SqlParameter fontNameSqlParam = new SqlParameter("@fontName", DbType.AnsiString);
            fontNameSqlParam.Value = formularElementPrintSettings.FontName;

            SqlParameter fontSizeSqlParam = new SqlParameter("@fontSize", DbType.Decimal);
            fontSizeSqlParam.Value = formularElementPrintSettings.FontSize;

            SqlParameter fontWeightSqlParam = new SqlParameter("@fontWeight", DbType.AnsiString);
            fontWeightSqlParam.Value = formularElementPrintSettings.FontWeight;

            SqlParameter fontStyleSqlParam = new SqlParameter("@fontStyle", DbType.AnsiString);
            fontStyleSqlParam.Value = formularElementPrintSettings.FontStyle; 

            SqlParameter printTextSqlParam = new SqlParameter("@printText", DbType.Boolean);
            printTextSqlParam.Value = formularElementPrintSettings.PrintElementText;

            SqlParameter formularTemplateElementIDSqlParam = new SqlParameter("@formTemplateElementID", DbType.Int64);
            formularTemplateElementIDSqlParam.Value = formularElementPrintSettings.FormularTemplateElementID;

            SqlParameter printAreaSqlParam = new SqlParameter("@printArea", DbType.Xml);
            printAreaSqlParam.Value = formularElementPrintSettings.SerializedPrintArea;

            SqlParameter alignmentSqlParam = new SqlParameter("@alignment", DbType.Int32);
            alignmentSqlParam.Value = formularElementPrintSettings.Alignment;

            SqlParameter formularTemplateElementPrintSettingsID = new SqlParameter("@formTemplateElementPrintSettingsID", DbType.Int64);
            formularTemplateElementPrintSettingsID.Value = formularElementPrintSettings.FormularTemplateElementPrintSettingsID;
            // END update of the formTemplElementPrintSettings in database. If it's not update successfully then an exception is thrown.

            StoredProcedure updateFormTemplateElementPrintSettingsByID = new StoredProcedure("sp_UpdateFormTemplateElementPrintSettingsByID", new SqlParameter[] { locationSqlParam, fontNameSqlParam, fontSizeSqlParam, fontWeightSqlParam, fontStyleSqlParam, printTextSqlParam, formularTemplateElementIDSqlParam, printAreaSqlParam, alignmentSqlParam, formularTemplateElementPrintSettingsID }, StoredProcedureExecutionType.NonQuery);
            this.ExecuteStoredProcedure(updateFormTemplateElementPrintSettingsByID);

			return true;
		}

        /// <summary>
        /// Updates the template row, plus its sheets, pages and elements when deep is true, and its
        /// print settings in every case, inserting them when they have no id yet. The transaction
        /// check runs before the null check, so even a null template requires a transaction. All
        /// failures are wrapped in FormularDatabaseException.
        /// </summary>
        public void UpdateFormularTemplate(FormularContainer formularTemplate, bool deep)
		{
			try
			{
				this.dbContext.CheckRequiredTransaction();

				if(formularTemplate == null) 
                {
					return;
				}

                // START save of the formTemplate in database. If it's not save successfully then an exception is thrown.
                SqlParameter nameSqlParam = new SqlParameter("@name", DbType.AnsiString);
                nameSqlParam.Value = formularTemplate.FormularTemplateName;

                SqlParameter classNameSqlParam = new SqlParameter("@className", DbType.AnsiString);
                classNameSqlParam.Value = formularTemplate.ClassName;

                SqlParameter formSizeSqlParam = new SqlParameter("@formSize", DbType.Int32);
                formSizeSqlParam.Value = formularTemplate.FormularSize;

                SqlParameter isDeletedSqlParam = new SqlParameter("@isDeleted", DbType.Boolean);
                isDeletedSqlParam.Value = formularTemplate.IsDeleted;

                SqlParameter formTypeSqlParam = new SqlParameter("@formType", DbType.Int32);
                formTypeSqlParam.Value = formularTemplate.FormularType;

                SqlParameter formTemplateIDSqlParam = new SqlParameter("@formTemplateID", DbType.Int64);
                formTemplateIDSqlParam.Value = formularTemplate.FormularTemplateID;

                StoredProcedure updateFormTemplateByID = new StoredProcedure("sp_UpdateFormTemplateByID", new SqlParameter[] { nameSqlParam, classNameSqlParam, formSizeSqlParam, isDeletedSqlParam, formTypeSqlParam, formTemplateIDSqlParam }, StoredProcedureExecutionType.NonQuery);

                this.ExecuteStoredProcedure(updateFormTemplateByID);
                // END save of the formTemplate in database. If it's not save successfully then an exception is thrown.

				if (deep)
				{
                    // save the formtemplSheets
					foreach (FormularSheet formTemplSheet in formularTemplate.FormularSheets)
					{
                        this.UpdateFormularTemplateSheet(formTemplSheet);
					}
				}

                // update or insert the printsettings
                if (formularTemplate.PrintSettings != null)
                {
                    // Print settings loaded by ExtractTemplatePrintSettings always carry an id (-1
                    // when the column was null), so only settings created in memory take the
                    // insert branch.
                    if (formularTemplate.PrintSettings.FormularTemplatePrintSettingsID != null)
                    {
                        this.UpdateFormularTemplatePrintSettings(formularTemplate.PrintSettings);
                    }
                    else 
                    {
                        this.InsertFormularTemplatePrintSettings(formularTemplate.PrintSettings, formularTemplate.FormularTemplateID);
                    }
                }
			}
			catch (Exception ex)
			{
				throw new FormularDatabaseException(string.Format(SR.FormularDatabaseAccess_UpdateFormTemplateFailed, ex.Message), ex);
			}
		}
		#endregion Template

		#region FormInstance
		/// <summary>
		/// Save a new form instance to the formular instance print job history.
		/// The printJob is saved and the id for printJob is set.
		/// </summary>
		/// <param name="printJob">Type FormularPrintJob.</param>
		public long SaveFormularInstancePrintJob(FormularPrintJob printJob)
		{
			// A null print job throws ArgumentNullException inside InsertFormularInstancePrintJob,
			// and it is wrapped here like any other failure.
			try
			{
                // apply transaction behavior: don't use dbcontext.transaction.rollback etc
                this.dbContext.CheckRequiredTransaction();

                long result = InsertFormularInstancePrintJob(printJob);

                return result;
			}
			catch (Exception ex)
			{
				throw new FormularDatabaseException(string.Format(SR.FormularDatabaseAccess_SaveFormInstancePrintJobFailed, ex.Message), ex);
			}
        }

        /// <summary>
        /// Updates every column of an existing print job row, addressed by
        /// FormularInstancePrintJobID. The transaction check comes before the null check, and a
        /// null job returns silently.
        /// </summary>
        public void UpdateFormularInstancePrintJob(FormularPrintJob printJob)
        {
            try
            {
                this.dbContext.CheckRequiredTransaction();

                if (printJob == null)
                {
                    return;
                }

                SqlParameter nameSqlParam = new SqlParameter("@name", DbType.AnsiString);
                nameSqlParam.Value = printJob.PrintJobName;
                
                SqlParameter userIDSqlParam = new SqlParameter("@UserID", DbType.Int64);
                userIDSqlParam.Value = printJob.UserID;
                
                SqlParameter isDeletedSqlParam = new SqlParameter("@isDeleted", DbType.Boolean);
                isDeletedSqlParam.Value = printJob.IsDeleted;

                SqlParameter printerNameSqlParam = new SqlParameter("@printerName", DbType.AnsiString);
                printerNameSqlParam.Value = printJob.PrinterName;

                SqlParameter printStatusSqlParam = new SqlParameter("@printStatus", DbType.Int32);
                printStatusSqlParam.Value = printJob.PrintJobStatus;

                SqlParameter formInstanceIDSqlParam = new SqlParameter("@formInstanceID", DbType.Int64);
                formInstanceIDSqlParam.Value = printJob.FormularInstanceID;

                SqlParameter printDateSqlParam = new SqlParameter("@printDate", DbType.DateTime);
                printDateSqlParam.Value = printJob.PrintDate;

                SqlParameter consultationDateSqlParam = new SqlParameter("@consultationDate", DbType.DateTime);
                consultationDateSqlParam.Value = printJob.ConsultationDate;

                SqlParameter formInstancePrintJobIDSqlParam = new SqlParameter("@formInstancePrintJobID", DbType.Int64);
                formInstancePrintJobIDSqlParam.Value = printJob.FormularInstancePrintJobID;

                StoredProcedure updateFormInstancePrintJobByID = new StoredProcedure("sp_UpdateFormInstancePrintJobByID", new SqlParameter[] { nameSqlParam, userIDSqlParam, isDeletedSqlParam, printerNameSqlParam, printStatusSqlParam, formInstanceIDSqlParam, printDateSqlParam, consultationDateSqlParam, formInstancePrintJobIDSqlParam }, StoredProcedureExecutionType.NonQuery);

                this.ExecuteStoredProcedure(updateFormInstancePrintJobByID);
            }
            catch (Exception ex)
            {
                throw new FormularDatabaseException(string.Format(SR.FormularDatabaseAccess_UpdateFormInstancePrintJobFailed, ex.Message), ex);
            }
        }

        /// <summary>
        /// Without an instance id, the form is saved through the XML path, which writes sheets,
        /// pages and elements regardless of deep. With an id, the instance row is updated, and
        /// every sheet, page and element as well when deep is true. The transaction check here only
        /// runs on the id branch; the XML path performs its own.
        /// </summary>
        public void UpdateFormularInstance(FormularContainer formularInstanceData, bool deep)
		{
			try
			{		
                if (formularInstanceData == null)
                {
                    return;
                }

				// START save of the formInstance in database. If it's not saved successfully then an exception is thrown.
                // a formular instance without id is saved as a new one
				if(formularInstanceData.FormularInstanceID == null) {
					
                    SaveFormularInstance(formularInstanceData); 
				}
				else 
                {
                    this.dbContext.CheckRequiredTransaction();

                    SqlParameter nameSqlParam = new SqlParameter("@name", DbType.AnsiString);
                    nameSqlParam.Value = formularInstanceData.FormularInstanceName;

                    SqlParameter formIDSqlParam = new SqlParameter("@formTemplateID", DbType.Int64);
                    formIDSqlParam.Value = formularInstanceData.FormularTemplateID;

                    SqlParameter originalFormInstanceIDSqlParam = new SqlParameter("@originalFormInstanceID", DbType.Int64);
                    originalFormInstanceIDSqlParam.Value = formularInstanceData.OriginalFormularInstanceID;

                    SqlParameter creationDateSqlParam = new SqlParameter("@creationDate", DbType.DateTime);
                    creationDateSqlParam.Value = formularInstanceData.CreationDate;

                    SqlParameter modificationDateSqlParam = new SqlParameter("@modificationDate", DbType.DateTime);
                    modificationDateSqlParam.Value = formularInstanceData.ModificationDate;

                    SqlParameter formInstanceIDSqlParam = new SqlParameter("@formInstanceID", DbType.Int64);
                    formInstanceIDSqlParam.Value = formularInstanceData.FormularInstanceID;

                    SqlParameter descriptionSqlParam = new SqlParameter("@description", DbType.AnsiString);
                    descriptionSqlParam.Value = formularInstanceData.FormularInstanceDescription;

                    SqlParameter PatientIDSqlParam = new SqlParameter("@PatientID", DbType.Int64);
                    PatientIDSqlParam.Value = formularInstanceData.PatientID;

                    SqlParameter EgkExportDateSqlParam = new SqlParameter("@EgkExportDate", DbType.DateTime);
                    EgkExportDateSqlParam.Value = formularInstanceData.EgkExportDate;

                    SqlParameter PrintDateSqlParam = new SqlParameter("@PrintDate", DbType.DateTime);
                    PrintDateSqlParam.Value = formularInstanceData.PrintDate;

                    StoredProcedure updateFormInstanceByID = new StoredProcedure("sp_UpdateFormInstanceByID", new SqlParameter[] { nameSqlParam, formIDSqlParam, originalFormInstanceIDSqlParam, creationDateSqlParam, modificationDateSqlParam, formInstanceIDSqlParam, descriptionSqlParam, PatientIDSqlParam, EgkExportDateSqlParam, PrintDateSqlParam }, StoredProcedureExecutionType.NonQuery);
                    this.ExecuteStoredProcedure(updateFormInstanceByID);
					// END save of the formInstance in database. If it's not update successfully then an exception is thrown.

					if (deep)
					{
						// save the formInstSheets
						foreach (FormularSheet formInstSheet in formularInstanceData.FormularSheets)
                        {
                            this.UpdateFormularInstanceSheet(formInstSheet);
                        }
                    }
				}
			}
			catch (Exception ex)
			{
				throw new FormularDatabaseException(string.Format(SR.FormularDatabaseAccess_UpdateFormInstanceFailed, ex.Message), ex);
			}
		}

        /// <summary>
        /// Maps the template name to a system entry type by case-sensitive comparison. The four
        /// prescription templates give Prescription, four further names each give their own type,
        /// and anything else, including a null name, gives Header.
        /// </summary>
        private SystemEntryType GetSystemEntryTypeFromFormularInstance(FormularContainer formularInstanceData)
        {
            if (String.Compare(formularInstanceData.FormularTemplateName, FormularTemplateName.KvPrescription) == 0 ||
                String.Compare(formularInstanceData.FormularTemplateName, FormularTemplateName.BtmPrescription) == 0 ||
                String.Compare(formularInstanceData.FormularTemplateName, FormularTemplateName.PrivatePrescription) == 0 ||
                String.Compare(formularInstanceData.FormularTemplateName, FormularTemplateName.GreenPrescription) == 0)
            {
                return SystemEntryType.Prescription;
            }
            else if (String.Compare(formularInstanceData.FormularTemplateName, FormularTemplateName.Referral) == 0)
            {
                return SystemEntryType.Referral;
            }
            else if (String.Compare(formularInstanceData.FormularTemplateName, FormularTemplateName.Hospitalisation) == 0)
            {
                return SystemEntryType.Hospitalisation;
            }
            else if (String.Compare(formularInstanceData.FormularTemplateName, FormularTemplateName.PracticeFeeReceipt) == 0)
            {
                return SystemEntryType.PracticeFeeReceipt;
            }
            else if (String.Compare(formularInstanceData.FormularTemplateName, FormularTemplateName.PracticeFeeReceiptEmergency) == 0)
            {
                return SystemEntryType.PracticeFeeReceiptEmergency;
            }

            return SystemEntryType.Header;
        }

        /// <summary>
        /// Updates the given instance sheet and its pages.
        /// </summary>
        /// <param name="formularSheet">Returns false if null.</param>
        private bool UpdateFormularInstanceSheet(FormularSheet formularSheet)
		{
			if (formularSheet == null)
			{
				return false;
			}

            // START save of the sheet in database. If it's not save successfully then an exception is thrown.
            SqlParameter formInstanceIDSqlParam = new SqlParameter("@formInstanceID", DbType.Int64);
            formInstanceIDSqlParam.Value = formularSheet.FormularInstanceID;

            SqlParameter formTemplateSheetIDSqlParam = new SqlParameter("@formTemplateSheetID", DbType.Int64);
            formTemplateSheetIDSqlParam.Value = formularSheet.FormularTemplateSheetID;

            SqlParameter formInstanceSheetIDSqlParam = new SqlParameter("@formInstanceSheetID", DbType.Int64);
            formInstanceSheetIDSqlParam.Value = formularSheet.FormularInstanceSheetID;

            StoredProcedure updateFormInstanceSheetByID = new StoredProcedure("sp_UpdateFormInstanceSheetByID", new SqlParameter[] { formInstanceIDSqlParam, formTemplateSheetIDSqlParam, formInstanceSheetIDSqlParam }, StoredProcedureExecutionType.NonQuery);

            this.ExecuteStoredProcedure(updateFormInstanceSheetByID);

            if (formularSheet.FrontPage != null)
            {
                this.UpdateFormularInstancePage(formularSheet.FrontPage);
            }

            if (formularSheet.BackPage != null)
            {
                this.UpdateFormularInstancePage(formularSheet.BackPage);
            }

			return true;
		}

		private bool UpdateFormularInstancePage(FormularPage formularPage)
		{
			// Pages without an instance page id are skipped entirely, so their elements are not
			// updated either.
			if (formularPage == null || formularPage.FormularInstancePageID == null)
			{
				return false;
			}

            SqlParameter formInstanceSheetIDSqlParam = new SqlParameter("@formInstanceSheetID", DbType.Int64);
            formInstanceSheetIDSqlParam.Value = formularPage.FormularInstanceSheetID;

            SqlParameter formTemplatePageIDSqlParam = new SqlParameter("@formTemplatePageID", DbType.Int64);
            formTemplatePageIDSqlParam.Value = formularPage.FormularTemplatePageID;

            SqlParameter formInstancePageIDSqlParam = new SqlParameter("@formInstancePageID", DbType.Int64);
            formInstancePageIDSqlParam.Value = formularPage.FormularInstancePageID;

            StoredProcedure updateFormInstancePageByID = new StoredProcedure("sp_UpdateFormInstancePageByID", new SqlParameter[] { formInstanceSheetIDSqlParam, formTemplatePageIDSqlParam, formInstancePageIDSqlParam }, StoredProcedureExecutionType.NonQuery);

            this.ExecuteStoredProcedure(updateFormInstancePageByID);

			foreach (FormularElement formularInstElement in formularPage.Elements)
			{
                this.UpdateFormularInstanceElement(formularInstElement);
			}

			return true;
		}
		
		/// <summary>
		/// Updates one element row by FormularInstanceElementID and recurses into ChildElements,
		/// which must be non-null. Parent ids are written as the object holds them, for example as
		/// UpdateElementsTree set them after a save.
		/// </summary>
		private bool UpdateFormularInstanceElement(FormularElement formularElement)
		{
            if (formularElement == null)
            {
                return false;
            }

            SqlParameter valueSqlParam = new SqlParameter("@value", DbType.AnsiString);
            valueSqlParam.Value = formularElement.Text;

            SqlParameter formInstancePageIDSqlParam = new SqlParameter("@formInstancePageID", DbType.Int64);
            formInstancePageIDSqlParam.Value = formularElement.FormularInstancePageID;

            SqlParameter formTemplateElementIDSqlParam = new SqlParameter("@formTemplateElementID", DbType.Int64);
            formTemplateElementIDSqlParam.Value = formularElement.FormularTemplateElementID;

            SqlParameter parentFormInstanceElementIDSqlParam = new SqlParameter("@parentFormInstanceElementID", DbType.Int64);
            parentFormInstanceElementIDSqlParam.Value = formularElement.ParentFormularInstanceElementID;

            SqlParameter dataSqlParam = new SqlParameter("@data", DbType.Xml);
            dataSqlParam.Value = formularElement.SerializedData;

            SqlParameter formInstanceElementIDSqlParam = new SqlParameter("@formInstanceElementID", DbType.Int64);
            formInstanceElementIDSqlParam.Value = formularElement.FormularInstanceElementID;

            StoredProcedure updateFormInstanceElementByID = new StoredProcedure("sp_UpdateFormInstanceElementByID", new SqlParameter[] { valueSqlParam, formInstancePageIDSqlParam, formTemplateElementIDSqlParam, parentFormInstanceElementIDSqlParam, dataSqlParam, formInstanceElementIDSqlParam }, StoredProcedureExecutionType.NonQuery);

            this.ExecuteStoredProcedure(updateFormInstanceElementByID);

            foreach (FormularElement childFormularInstElement in formularElement.ChildElements)
            {
                this.UpdateFormularInstanceElement(childFormularInstElement);
            }

			return true;
		}
		#endregion FormInstance
		
		#region PrintJob
		/// <summary>
		/// Always returns a print job object. If no row exists, only the requested id is set, the
		/// other fields keep their defaults, and a warning is traced.
		/// </summary>
		public FormularPrintJob GetFormularPrintJobFromID(long formularPrintJobID)
		{
			FormularPrintJob result = new FormularPrintJob();

			result.FormularInstancePrintJobID = formularPrintJobID;

            this.FillFormularInstancePrintJob(result);

			return result;
		}
		
		/// <summary>
		/// Soft delete: the job is loaded, flagged as deleted and written back with all its
		/// columns. The return value is the flag set just before, so the method either returns true
		/// or throws.
		/// </summary>
		public bool DeleteFormularInstancePrintJob(long formInstancePrintJobID)
		{
			FormularPrintJob formInstancePrintJob = new FormularPrintJob();

			formInstancePrintJob.FormularInstancePrintJobID = formInstancePrintJobID;

			this.FillFormularInstancePrintJob(formInstancePrintJob);

			formInstancePrintJob.IsDeleted = true;

			this.UpdateFormularInstancePrintJob(formInstancePrintJob);

			return formInstancePrintJob.IsDeleted;
		}
		
		/// <summary>
		/// Runs sp_SelectFormInstancePrintJobByID for the job's id and fills the object from the
		/// first row. Returns false when the argument is null or no row exists.
		/// </summary>
		private bool FillFormularInstancePrintJob(FormularPrintJob formularPrintJob)
		{
            if (formularPrintJob == null)
            {
                return false;
            }

            SqlParameter formInstancePrintJobIDSqlParam = new SqlParameter("@formInstancePrintJobID", DbType.Int64);
            formInstancePrintJobIDSqlParam.Value = formularPrintJob.FormularInstancePrintJobID;

            StoredProcedure selectForminstancePrintJobByID = new StoredProcedure("sp_SelectFormInstancePrintJobByID", formInstancePrintJobIDSqlParam, StoredProcedureExecutionType.IDataReader);

            using (IDataReader dataReader = this.ExecuteStoredProcedure(selectForminstancePrintJobByID) as IDataReader)
            {
                if (!dataReader.Read())
                {
                    Trace.TraceWarning(string.Format("error requesting formular print job '{0}'", formularPrintJob.FormularInstancePrintJobID));
                    return false;
                }

                if (!this.FillFormularInstancePrintJob(formularPrintJob, new DataReaderHelper(dataReader)))
                {
                    return false;
                }
            }

			return true;
		}

		/// <summary>
		/// A missing name or printer name defaults to null, and a missing UserID to -1.
		/// </summary>
		private bool FillFormularInstancePrintJob(FormularPrintJob formularPrintJob, DataReaderHelper dataReaderHelper)
		{
			if (formularPrintJob == null || dataReaderHelper == null)
			{
				return false;
			}

			formularPrintJob.FormularInstancePrintJobID = dataReaderHelper.GetInt64("FormInstancePrintJobID");
			formularPrintJob.PrintJobName = dataReaderHelper.GetString("Name", null);
			formularPrintJob.IsDeleted = dataReaderHelper.GetBoolean("IsDeleted", 0);
			formularPrintJob.PrinterName = dataReaderHelper.GetString("PrinterName", null);
			formularPrintJob.PrintJobStatus = (PrintJobStatus)dataReaderHelper.GetInt32("PrintStatus");
			formularPrintJob.FormularInstanceID = dataReaderHelper.GetInt64("FormInstanceID");
			formularPrintJob.PrintDate = dataReaderHelper.GetDateTime("PrintDate", null);
			formularPrintJob.ConsultationDate = dataReaderHelper.GetDateTime("ConsultationDate", 0);
            formularPrintJob.UserID = dataReaderHelper.GetInt64("UserID", -1L);

			return true;
		}
		#endregion PrintJob	
		
		#region Mapping
		/// <summary>
		/// This method does only work if the formtemplate are the same. Otherwise the db seems to have locked some resources.
		/// </summary>
		/// <param name="sourceFormularTemplateID"></param>
		/// <param name="destinationFormularTemplateID"></param>
		public void CreateFormularTemplateElementMappingsByNames(long sourceFormularTemplateID, long destinationFormularTemplateID)
		{
			// this procedure seems to be running quite fast if you make sure that there are no indexes on the involved tables.
			try
			{
                // Requires a transaction, like the other writes. It only forwards both template
                // ids to the procedure, and failures are wrapped in FormularDatabaseException.
                this.dbContext.CheckRequiredTransaction();

                SqlParameter sourceFormTemplateIDSqlParam = new SqlParameter("@sourceFormTemplateID", sourceFormularTemplateID);

                SqlParameter destinationFormTemplateIDSqlParam = new SqlParameter("@destinationFormTemplateID", destinationFormularTemplateID);

                StoredProcedure createNameEqualityFormTemplateElementMapping = new StoredProcedure("sp_CreateNameEqualityFormTemplateElementMapping", new SqlParameter[] { sourceFormTemplateIDSqlParam, destinationFormTemplateIDSqlParam }, StoredProcedureExecutionType.NonQuery);
                this.ExecuteStoredProcedure(createNameEqualityFormTemplateElementMapping);
			}
			catch (Exception ex)
			{
				throw new FormularDatabaseException(string.Format(SR.FormularDatabaseAccess_DefineMappingsFailed, ex.Message), ex);
			}
		}
		
		/// <summary>
		/// Get the elementmapping objects for all elements, that have a source element in the source template.
		/// </summary>
		/// <param name="sourceFormularTemplateID"></param>
		/// <param name="destinationFormularTemplateID"></param>
		public List<FormularElementMappingRule> GetFormularTemplateElementMappings(long sourceFormularTemplateID, long destinationFormularTemplateID)
		{
            // Unlike the mapping creation, this read neither checks the transaction nor wraps
            // exceptions.
            SqlParameter sourceFormTemplateIDSqlParam = new SqlParameter("@sourceFormTemplateID", sourceFormularTemplateID);

            SqlParameter destinationFormTemplateIDSqlParam = new SqlParameter("@destinationFormTemplateID", destinationFormularTemplateID);

            StoredProcedure getFormTemplateElementMappings = new StoredProcedure("sp_GetFormTemplateElementMappings", new SqlParameter[] { sourceFormTemplateIDSqlParam, destinationFormTemplateIDSqlParam }, StoredProcedureExecutionType.IDataReader);

			List<FormularElementMappingRule> storedMappings = new List<FormularElementMappingRule>();

            using (IDataReader dataReader = this.ExecuteStoredProcedure(getFormTemplateElementMappings) as IDataReader)
			{
                // One helper wraps the reader for the whole loop; after each Read it reads the
                // current row.
                DataReaderHelper dataReaderHelper = new DataReaderHelper(dataReader);

                while (dataReader.Read())
				{
					FormularElementMappingRule oneMapping = new FormularElementMappingRule();

					this.FillFormularTemplateElementMapping(oneMapping, dataReaderHelper);

					storedMappings.Add(oneMapping);
				}
			}

			return storedMappings;
		}
		
		private void FillFormularTemplateElementMapping(FormularElementMappingRule mappingRule, DataReaderHelper dataReaderHelper)
		{
			mappingRule.FormularElementMappingRuleID = dataReaderHelper.GetInt64("FormTemplateElementMappingID");
			
			mappingRule.SourceFormularTemplateElementID= dataReaderHelper.GetInt64("SourceFormTemplateElementID"); 
			
			mappingRule.DestinationFormularTemplateElementID = dataReaderHelper.GetInt64("DestinationFormTemplateElementID"); 
			
			// A missing transformation rule becomes an empty string.
			mappingRule.TransformationRule = dataReaderHelper.GetString("TransformationRule", string.Empty);
		}
		#endregion Mapping

        /// <summary>
        /// Removes orphaned form templates by calling the corresponding stored procedure.
        /// </summary>
        public void RemoveUnusedFormTemplates()
		{
			// Requires a transaction; everything else happens inside the procedure.
			try
			{
				this.dbContext.CheckRequiredTransaction();
                
                StoredProcedure removeUnusedFormTemplates = new StoredProcedure("sp_RemoveUnusedFormTemplates", StoredProcedureExecutionType.NonQuery);

                this.ExecuteStoredProcedure(removeUnusedFormTemplates);
			}
			catch (Exception ex)
			{
				throw new FormularDatabaseException(string.Format(SR.FormularDatabaseAccess_RemoveUnusedFormTemplatesFailed, ex.Message), ex);
			}
		}

		/// <summary>
		/// Deletes in this order: the patient record entry, the instance row, then the prescription
		/// at the service. The entry is found through the loaded instance's system entry type. If
		/// the instance cannot be loaded (for example because it has no sheets), any entry is left
		/// in place while the row is still removed. A service failure throws only after the
		/// database deletes were already issued.
		/// </summary>
		public void DeleteFormularInstance(long formularInstanceID)
		{
			try
			{
                this.dbContext.CheckRequiredTransaction();

                // remove patientrecord
                PatientRecordEntryDataAccess prDataAccess = new PatientRecordEntryDataAccess(this.dbContext);

                FormularContainer instance = this.GetFormularInstanceFromID(formularInstanceID);
                PatientRecordEntry patientRecordEntry = instance == null ? null : prDataAccess.GetPatientRecordEntryByIdEntryDetail(formularInstanceID, this.GetSystemEntryTypeFromFormularInstance(instance));

                if (patientRecordEntry != null)
                {
                    prDataAccess.DeleteEntry(patientRecordEntry.IdEntry);
                }

                SqlParameter formInstanceIDSqlParam = new SqlParameter("@forminstanceid", formularInstanceID);

                StoredProcedure removeFormInstanceByID = new StoredProcedure("sp_RemoveFormInstanceByID", formInstanceIDSqlParam, StoredProcedureExecutionType.NonQuery);

                this.ExecuteStoredProcedure(removeFormInstanceByID);

                this.DeleteFormularPrescriptions(formularInstanceID);
			}
			catch (Exception ex)
			{
				throw new FormularDatabaseException(string.Format(SR.FormularDatabaseAccess_DeleteFormInstanceFailed, formularInstanceID, ex.Message), ex);
			}
		}

        /// <summary>
        /// Asks the service to delete the Prescription-type prescription whose id is the instance
        /// id as text. An unsuccessful response becomes an exception carrying the service's error
        /// message. With no service, nothing is deleted.
        /// </summary>
        private void DeleteFormularPrescriptions(long formularInstanceID)
        {
            if (MpService == null)
            {
                return;
            }

            DeletePrescriptionResponse deletePrescrResp = MpService.DeletePrescription(new DeletePrescriptionRequest() { Type = PrescriptionType.Prescription, Id = formularInstanceID.ToString() });
            if (deletePrescrResp.IsSuccessful == false)
            {
                throw new Exception(deletePrescrResp.ErrorMessage);
            }
        }

        /// <summary>
        /// Prints a form container page by page. Each OnPrintPage call draws the next page, scaling
        /// form pixel coordinates to the paper size reported by the printer. It draws the element
        /// texts, plus the background image when the print settings ask for it.
        /// </summary>
        public class FormularPrintDocument : PrintDocument
        {
            #region Members

            /// <summary>
            /// The container to print. The constructor adjusts some of its elements in place.
            /// </summary>
            private FormularContainer _FormularData;
            /// <summary>
            /// Printable area captured in OnBeginPrint and used to shift output onto the printable
            /// part of the sheet.
            /// </summary>
            private PageSettingsCache _PageSettingsCache;

            /// <summary>
            /// When true, the default page margins are not added to element positions.
            /// </summary>
            private bool _IgnoreDefaultPageSettings;
            #endregion

            #region Constants

            /// <summary>
            /// Centimetres per inch, used by the conversions between hundredths of an inch and
            /// millimetres.
            /// </summary>
            public const float CM_PER_INCH = 2.54F;

            #endregion

            #region Constructors

            /// <summary>
            /// obsolete, use constructor with boolean parameter instead
            /// </summary>
            /// <param name="formularData"></param>
            public FormularPrintDocument(FormularContainer formularData)
                : this(formularData, false)
            { }

            /// <summary>
            /// Sets the document's FormularData to the given FormularInstance and
            /// initialize the document
            /// </summary>
            /// <param name="formularData"></param>
            public FormularPrintDocument(FormularContainer formularData, bool ignoreDefaultPageSettings)
            {
                // The element adjustments below change the container itself, so they stay in
                // effect after printing.
                _FormularData = formularData;
                _IgnoreDefaultPageSettings = ignoreDefaultPageSettings;

                FormularElement[] oFormularElements;
                // A null container or null element list leaves an empty array, so the loop does
                // nothing; formularData is only dereferenced inside the loop.
                if (formularData == null || (oFormularElements = formularData.GetAllElements()) == null)
                {
                    oFormularElements = new FormularElement[] { };
                }

                for (int i = 0; i < oFormularElements.Length; i++)
                {
                    if (oFormularElements[i] == null)
                    {
                        continue;
                    }

                    // For a container with FulfilsVaendg, the element named labelKvkDatum (matched
                    // case-insensitively) gets a fixed print location and the same screen
                    // location.
                    if (formularData.FulfilsVaendg && String.Compare(oFormularElements[i].Name, "labelKvkDatum", true) == 0 && oFormularElements[i].PrintSettings != null)
                    {
                        oFormularElements[i].PrintSettings.PrintLocation = new Point(262, 94);
                        oFormularElements[i].Location = new Point(262, 94);
                    }

                    // Without FulfilsVaendg, the element named labelLANR is set not to print its
                    // text. Because PrintFormularElement returns early for such elements, its
                    // children are not printed either.
                    if (!formularData.FulfilsVaendg && String.Compare(oFormularElements[i].Name, "labelLANR", true) == 0 && oFormularElements[i].PrintSettings != null)
                    {
                        oFormularElements[i].PrintSettings.PrintElementText = false;
                    }
                }

            }
            #endregion

            #region Internal Methods

            /// <summary>
            /// Position within the pages of the current print run; it persists across OnPrintPage
            /// calls.
            /// </summary>
            private int _CurrentPageIndex = 0;

            /// <summary>
            /// Event called for printing; prints the next formular page of the current formular instance
            /// </summary>
            /// <param name="e">page that should be printed</param>
            protected override void OnPrintPage(PrintPageEventArgs e)
            {
                base.OnPrintPage(e);

                // The page list is collected fresh for every printed page, so the index always
                // refers to the current list.
                FormularPage[] oPages = ContainerTools.GetFormularPages(_FormularData).ToArray();
                PrintFormularPage(oPages[_CurrentPageIndex], e.Graphics);

                _CurrentPageIndex++;
                // Example: a form with three pages prints index 0, 1 and 2 in three calls, with
                // HasMorePages true, true and false; the last call resets the index to 0.
                e.HasMorePages = _CurrentPageIndex < oPages.Length;

                if (!e.HasMorePages)
                {
                    //Reset the index s.t. the document can be printed several times
                    _CurrentPageIndex = 0;
                }
            }

            /// <summary>
            /// This method is called before the print event is raised
            /// </summary>
            /// <param name="e">The PrintEventArgs that contains the event data.</param>
            protected override void OnBeginPrint(PrintEventArgs e)
            {
                // The printable area is captured once per print run, before base.OnBeginPrint
                // raises the BeginPrint event.
                _PageSettingsCache = new PageSettingsCache();
                _PageSettingsCache.PrintableArea = DefaultPageSettings.PrintableArea;

                base.OnBeginPrint(e);
            }

            /// <summary>
            /// Example: 100 hundredths of an inch give 25.4 mm, and 827 give 210.058 mm.
            /// </summary>
            internal static float GetMMFromHundredthsOfInch(float hundredthsOfInch)
            {
                return (hundredthsOfInch * CM_PER_INCH * 10) / 100;
            }

            /// <summary>
            /// The result is truncated toward zero: 210 mm gives 826.77, which is returned as 826.
            /// </summary>
            internal static int GetHundredthsOfInchFromMM(float mm)
            {
                return (int)(((mm / 10) / CM_PER_INCH) * 100);
            }

            #endregion Internal Methods

            #region Private Methods
            /// <summary>
            /// Maps by member name, so every FormularSize name must also exist in PaperKind; for
            /// example, FormularSize.A4 becomes PaperKind.A4. A name missing from PaperKind makes
            /// Enum.Parse throw ArgumentException.
            /// </summary>
            private static PaperKind GetPaperKindFromFormularSize(FormularSize formularSize)
            {
                return (PaperKind)Enum.Parse(
                    typeof(PaperKind),
                    Enum.GetName(typeof(FormularSize), formularSize)
                    );
            }

            /// <summary>
            /// Prints the given formularpage
            /// </summary>
            /// <param name="page">the formular page to be printed</param>
            /// <param name="graphics">the graphics to which the formular page shall be printed</param>
            private void PrintFormularPage(FormularPage page, Graphics graphics)
            {
                // Millimetres per printer unit, derived from the printer's A4 entry. It converts
                // paper sizes and printable-area offsets into page units.
                SizeF milimetersPerPixelFromPrinter =
                    GetMilimetersPerPixelFromPrinter(PrinterSettings);

                // When drawing on a printer, Display units are hundredths of an inch.
                graphics.PageUnit = GraphicsUnit.Display;

                // Margins are in hundredths of an inch and are added unscaled to every element
                // position.
                float deviationLeftCorner =
                    _IgnoreDefaultPageSettings ? 0 : DefaultPageSettings.Margins.Left;

                float deviationUpCorner =
                    _IgnoreDefaultPageSettings ? 0 : DefaultPageSettings.Margins.Top;

                PaperKind paperKind = GetPaperKindFromFormularSize(_FormularData.FormularSize);

                // The printer's own paper size for the form's kind, or one calculated from the
                // form size when the printer does not list that kind.
                PaperSize pSize = GetPaperSizeFromPrinter(paperKind, PrinterSettings);

                // Scale from form pixels to page units, computed separately per axis. The paper
                // size in mm divided by mm per unit gives the paper size in units, which is then
                // divided by the page's pixel size; width and height are swapped for landscape
                // pages. Example: at 0.254 mm per unit, paper 827 units wide is 210.058 mm, which
                // is 827 units again; for a page 794 pixels wide the width factor is about 1.042.
                SizeF pagesPerSheet = new SizeF((GetMMFromHundredthsOfInch(pSize.Width) /
                    milimetersPerPixelFromPrinter.Width) / (page.IsLandscape ? page.Size.Height : page.Size.Width),
                    (GetMMFromHundredthsOfInch(pSize.Height)
                    / milimetersPerPixelFromPrinter.Height) / (page.IsLandscape ? page.Size.Width : page.Size.Height));

                // Draw the background image in case it should be printed
                if (_FormularData.PrintSettings != null && _FormularData.PrintSettings.PrintBackground && page.BackgroundImage != null)
                {
                    float moveXAxsis = 0;
                    float moveYAxsis = 0;

                    // Outside print preview, the image is moved up and left by the printable
                    // area's offset, converted to units and multiplied by the page scale.
                    if (!_FormularData.PrintSettings.IsPrintPreview)
                    {
                        // Try to shift the printing onto the printable area
                        moveXAxsis += GetMMFromHundredthsOfInch(_PageSettingsCache.PrintableArea.X) / milimetersPerPixelFromPrinter.Width * pagesPerSheet.Width;
                        moveYAxsis += GetMMFromHundredthsOfInch(_PageSettingsCache.PrintableArea.Y) / milimetersPerPixelFromPrinter.Height * pagesPerSheet.Height;
                    }

                    // Drawn at the page's pixel size times the scale factors, so it covers the
                    // same area as the scaled elements.
                    graphics.DrawImage(page.BackgroundImage, -moveXAxsis, -moveYAxsis, page.Size.Width * pagesPerSheet.Width, page.Size.Height * pagesPerSheet.Height);
                }
                

                // Draw each formular element
                foreach (FormularElement formularElement in page.Elements)
                {
                    // Top-level elements start at offset (0, 0); nested elements receive their
                    // parents' accumulated locations.
                    PrintFormularElement(formularElement, new Point(0, 0), pagesPerSheet, milimetersPerPixelFromPrinter, deviationLeftCorner, deviationUpCorner, graphics);
                }
            }

            /// <summary>
            /// Prints the given formularelement
            /// </summary>
            /// <param name="element">the formular element to be printed</param>
            /// <param name="offset">Absolute value so start (0/0) on the paper in MilimetersPaper for the element to print out.
            /// offset is needed because in FormularElement.Location is not the absolute format but relative to offset</param>
            /// <param name="graphics">the graphics to which the formular page shall be printed</param>
            private void PrintFormularElement(FormularElement element, Point offset, SizeF pagesPerSheet, SizeF milimetersPerPixelFromPrinter, float deviationLeftCorner, float deviationUpCorner, Graphics graphics)
            {
                // For medicament selection elements, a non-empty textBoxTakingPlan switches
                // printing to labelPharmaName and labelTakingPlan and suppresses
                // customTextBoxSelection and textBoxTakingPlan; an empty one does the reverse.
                // Those children must have print settings. The flags are written into the
                // container, so they persist after printing.
                if (String.Compare(element.ClassName, "Dorrezo.Evlerio.Module.Forms.UI.MedicamentSelection") == 0)
                {
                    Boolean takingPlanPresent = false;
                    foreach (FormularElement subElement in element.ChildElements)
                    {
                        if (subElement.Name == "textBoxTakingPlan")
                        {
                            takingPlanPresent = !String.IsNullOrEmpty(subElement.Text);
                            break;
                        }
                    }

                    foreach (FormularElement subElement in element.ChildElements)
                    {
                        if (subElement.Name == "customTextBoxSelection" || subElement.Name == "textBoxTakingPlan")
                        {
                            subElement.PrintSettings.PrintElementText = !takingPlanPresent;
                        }
                        else if (subElement.Name == "labelPharmaName" || subElement.Name == "labelTakingPlan")
                        {
                            subElement.PrintSettings.PrintElementText = takingPlanPresent;
                        }
                    }
                }

                // Check to which Printsettings the FormularTemplate should be printed
                if (this._FormularData.PrintSettings == null && element.PrintSettings == null)
                {
                    //If no printsettings are set, then we cannot print this stuff
                    return;
                }

                // Effective settings are the element's own, or else a substitute that uses the
                // container's font and an unbounded print area, so text without element settings
                // is never shrunk.
                FormularElementPrintSettings printSetting = null;

                if (element.PrintSettings == null)
                {
                    if (_FormularData.PrintSettings == null)
                    {
                        return;
                    }
                    else
                    {
                        printSetting = new FormularElementPrintSettings();
                        printSetting.Font = _FormularData.PrintSettings.Font;
                        printSetting.PrintArea = new Size(int.MaxValue, int.MaxValue);
                    }
                }
                else
                {
                    printSetting = element.PrintSettings;
                }

                // Returning here also skips the element's children, because they are drawn at the
                // end of this method.
                if (element.PrintSettings != null && !element.PrintSettings.PrintElementText)
                {
                    // elements marked as not printable are skipped
                    return;
                }


                // No wrapping or trimming, so the text is measured and drawn as a single line;
                // FitBlackBox lets glyphs overhang the layout rectangle.
                StringFormat strFmt = new StringFormat();
                strFmt.Alignment = printSetting.Alignment;
                strFmt.FormatFlags |= StringFormatFlags.NoWrap;
                strFmt.FormatFlags |= StringFormatFlags.FitBlackBox;
                strFmt.Trimming = StringTrimming.None;

                // Measured with unlimited width, so the natural single-line width is known before
                // any shrinking.
                SizeF textSize = graphics.MeasureString(element.Text, printSetting.Font, int.MaxValue, strFmt);

                //Calculate the scale factor if the size exceeds the area size
                float factorX = 1.0f;
                float factorY = 1.0f;

                // Only horizontal shrinking is applied, and factorY stays 1. Example: text 300
                // units wide in a 200-unit area gives factorX 0.667.
                if (textSize.Width > printSetting.PrintArea.Width)
                {
                    factorX = printSetting.PrintArea.Width / textSize.Width;
                }

                // For overlong text, a zero or negative print area width gives a non-positive
                // factor, and the element is not drawn.
                if (factorX <= 0 || factorY <= 0)
                {
                    strFmt.Dispose();
                    return;
                }

                graphics.ScaleTransform(factorX, factorY);

                // Form coordinates, including the accumulated parent offset, are scaled to page
                // units. Margins and printable-area offsets are then applied unscaled.
                float adjustedX = (element.Location.X + offset.X) * pagesPerSheet.Width;
                float adjustedY = (element.Location.Y + offset.Y) * pagesPerSheet.Height;

                //Adjust distance to corner using default page settings
                adjustedX += deviationLeftCorner;
                adjustedY += deviationUpCorner;

                if (_FormularData.PrintSettings == null || !_FormularData.PrintSettings.IsPrintPreview)
                {
                    // Try to shift the printing onto the printable area                                                        
                    adjustedX -= GetMMFromHundredthsOfInch(_PageSettingsCache.PrintableArea.X) / milimetersPerPixelFromPrinter.Width;
                    // Outside preview, and also when the container has no print settings,
                    // positions move up and left by the printable area's offset converted to
                    // units.
                    adjustedY -= GetMMFromHundredthsOfInch(_PageSettingsCache.PrintableArea.Y) / milimetersPerPixelFromPrinter.Height;
                }

                // The rectangle is divided by the scale factors because ScaleTransform multiplies
                // them back in. Example: adjustedX 400 with factorX 0.667 gives r.X 600, which
                // lands at 400. The width 200 / 0.667 = 300 fits the measured text, which the
                // transform then shrinks into the 200-unit area.
                RectangleF r = new RectangleF();
                r.X = adjustedX / factorX;
                r.Y = adjustedY / factorY;
                r.Width = printSetting.PrintArea.Width / factorX;
                r.Height = textSize.Height;

                graphics.DrawString(element.Text, printSetting.Font, Brushes.Black, r, strFmt);
                strFmt.Dispose();

                // Clears the scale, and any other transform, so the next element starts from
                // identity.
                graphics.ResetTransform();


                // Draw child elements with offset                        
                foreach (FormularElement childElement in element.ChildElements)
                {
                    // Children are positioned relative to their parent: the parent's unscaled
                    // Location is added to the incoming offset, and scaling happens in the child's
                    // own call.
                    Point childOffset = new Point();
                    childOffset.X = element.Location.X + offset.X;
                    childOffset.Y = element.Location.Y + offset.Y;
                    PrintFormularElement(childElement, childOffset, pagesPerSheet, milimetersPerPixelFromPrinter, deviationLeftCorner, deviationUpCorner, graphics);
                }
            }

            /// <summary>
            /// Returns the PaperSize object that has the exact size similar to PaperKind argument and adapts the
            /// size using dpi (dots per milimiter in x and y) information from the printer settings
            /// </summary>
            /// <param name="paperKind"></param>
            /// <param name="printerSettings"></param>
            /// <returns></returns>
            /// <summary>
            /// The driver's paper size of the given kind, or null when the printer lists none.
            /// </summary>
            private static PaperSize FindPrinterPaperSize(PaperKind paperKind, PrinterSettings printerSettings)
            {
                // Returns the first listed paper size whose Kind matches, or null when none does.
                for (int i = 0; i < printerSettings.PaperSizes.Count; ++i)
                {
                    if (printerSettings.PaperSizes[i].Kind == paperKind)
                    {
                        return printerSettings.PaperSizes[i];
                    }
                }
                return null;
            }

            /// <summary>
            /// Uses the printer's paper size for the kind if it is listed. Otherwise it builds a
            /// custom PaperSize named after the kind from the FormularSize attribute's dimensions
            /// divided by mm per unit, truncated to whole units. This requires a FormularSize
            /// member with the same name as the PaperKind, or Enum.Parse throws.
            /// </summary>
            private PaperSize GetPaperSizeFromPrinter(PaperKind paperKind, PrinterSettings printerSettings)
            {
                PaperSize printerPaperSize = FindPrinterPaperSize(paperKind, printerSettings);
                if (printerPaperSize != null)
                {
                    return printerPaperSize;
                }

                //The requested size does not exist for the current Printer, so calculate the equivalent size using dpi from printer

                SizeF milimetersPerPixelFromPrinter =
                    GetMilimetersPerPixelFromPrinter(printerSettings);

                Size physicalSizeFromFormularSize =
                    GetPhysicalSizeFromFormularSize(
                        (FormularSize)Enum.Parse(
                            typeof(FormularSize),
                            Enum.GetName(typeof(PaperKind), paperKind)
                            )
                        );

                try
                {
                    return new PaperSize(
                        Enum.GetName(typeof(PaperKind), paperKind),
                        (int)(physicalSizeFromFormularSize.Width / milimetersPerPixelFromPrinter.Width),
                        (int)(physicalSizeFromFormularSize.Height / milimetersPerPixelFromPrinter.Height)
                        );
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// Millimetres per printer unit: the A4 size from FormularSize.A4's attribute divided
            /// by the printer's A4 entry, per axis. Without an A4 entry, both axes use 0.254, the
            /// number of millimetres in one hundredth of an inch.
            /// </summary>
            private SizeF GetMilimetersPerPixelFromPrinter(PrinterSettings printerSettings)
            {
                SizeF result = new SizeF();
                try
                {

                    // Millimetres per pixel is derived from the printer's A4 entry against the A4
                    // size in millimetres. Without an A4 entry, the hundredths of an inch unit of
                    // paper sizes is used.
                    PaperSize originalPaperSizeInPixel = FindPrinterPaperSize(PaperKind.A4, printerSettings);

                    if (originalPaperSizeInPixel == null)
                    {
                        result.Width = GetMMFromHundredthsOfInch(1);
                        result.Height = result.Width;
                        return result;
                    }

                    Size originalPaperSizeInMM =
                        GetPhysicalSizeFromFormularSize(FormularSize.A4);

                    result.Height = (float)((double)originalPaperSizeInMM.Height / (double)originalPaperSizeInPixel.Height);
                    result.Width = (float)((double)originalPaperSizeInMM.Width / (double)originalPaperSizeInPixel.Width);

                    return result;

                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// Reads the FormularSizeAttribute declared on the enum member; a member without it
            /// yields 0 by 0. The callers treat these values as millimetres.
            /// </summary>
            private static Size GetPhysicalSizeFromFormularSize(FormularSize formularSize)
            {
                object[] customAttributes =
                    formularSize.GetType().
                    GetField(formularSize.ToString()).GetCustomAttributes(typeof(FormularSizeAttribute), false);

                if (customAttributes.Length < 1)
                {
                    return new Size(0, 0);
                }

                FormularSizeAttribute size = (FormularSizeAttribute)customAttributes[0];

                return new Size(size.Width, size.Heigth);
            }

            #endregion Private Methods

            /// <summary>
            /// Holds the printable area captured in OnBeginPrint for the current print run.
            /// </summary>
            private class PageSettingsCache
            {
                private RectangleF _PrintableArea;
                internal RectangleF PrintableArea
                {
                    get { return _PrintableArea; }
                    set { _PrintableArea = value; }
                }
            }
        }

        /// <summary>
        /// Print controller that renders pages into a Bitmap instead of sending them to a printer.
        /// Image exposes the bitmap of the most recently started page.
        /// </summary>
        public class ImagePrintController : PrintController
        {
            /// <summary>
            /// Only Width and Height are used, as the bitmap size in pixels.
            /// </summary>
            private Rectangle _Rect;
            private Image _Image;

            public ImagePrintController(Rectangle rect)
            {
                _Rect = rect;
            }

            public Image Image {
                get { return _Image; }
            }

            public override Graphics OnStartPage(PrintDocument document, PrintPageEventArgs e)
            {
                // Each new page disposes the previous bitmap, so Image only holds the most recent
                // page, and a reference read earlier points to a disposed image.
                if (_Image != null) _Image.Dispose();
                _Image = new Bitmap(_Rect.Width, _Rect.Height);
                // PrintDocument draws the page through this Graphics, which targets the new
                // bitmap.
                return Graphics.FromImage(_Image);
            }
        }
    }
}
