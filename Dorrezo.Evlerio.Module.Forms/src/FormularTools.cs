using System;
using System.Collections.Generic;
using System.IO;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using System.Reflection;
using System.Xml;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Infragistics.Win.UltraWinGrid;


namespace Dorrezo.Evlerio.Module.Forms
{
	/// <summary>
	/// Remark
	/// </summary>
	public abstract class FormularTools
	{
        public static void ShowXmlDialog(string xmlString)
        {
            // Path.GetTempFileName creates an empty file on disk, so the file exists even if the
            // XML cannot be parsed; the catch writes to that file so the browser still has
            // something to show.
            string tempFile = Path.GetTempFileName();

            try
            {
                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.LoadXml(xmlString);
                xmlDocument.Save(tempFile);
            }
            catch (Exception exception)
            {
                // The exception message is escaped, so angle brackets or ampersands in it stay
                // plain text and the browser can parse the file.
                File.WriteAllText(tempFile, string.Format("<error>{0}</error>", System.Security.SecurityElement.Escape(exception.Message)));
            }

            WebBrowser webBrowser = new WebBrowser();
            // The temp path is absolute, so new Uri turns it into a file URI for the WebBrowser
            // control.
            webBrowser.Url = new Uri(tempFile);

            Form form = new Form()
            {
                Controls = { webBrowser }               
            };

            webBrowser.Dock = DockStyle.Fill;
            // ShowDialog blocks until the window is closed, which is why the temp file is deleted
            // only after this call.
            form.ShowDialog();

            // If ShowDialog throws, the delete and both Dispose calls are skipped, because there
            // is no finally block.
            File.Delete(tempFile);
            webBrowser.Dispose();
            form.Dispose();
        }

        /// <summary>
        /// Gets the attribute of type <see cref="System.Attribute"/> of the specified
        /// attribute provider
        /// </summary>
        /// <param name="attributeType">The type of the attributes</param>
        /// <param name="throwExceptionIfNotFound">Indicates whether an exception should
        /// be thrown if the attribute is not found. If false and the requested attribute is
        /// not found - null is returned</param>
        public static Attribute GetCustomAttribute(ICustomAttributeProvider attributeProvider, Type attributeType, bool throwExceptionIfNotFound)
        {
            // The inherit flag is true, so attributes declared on base types also count, and only
            // the first match is returned.
            object[] attributes = attributeProvider.GetCustomAttributes(attributeType, true);

            // An empty result either throws or returns null depending on throwExceptionIfNotFound;
            // the caller must handle null when passing false.
            if (attributes.Length < 1)
            {
                if (throwExceptionIfNotFound)
                {
                    throw new Dorrezo.Evlerio.Beo.Forms.AttributeNotFoundException(
                        string.Format(SR.FormularTools_CustomAttibuteNotFoundException
                    , attributeType.Name, attributeProvider.ToString()));
                }
                else
                {
                    return null;
                }
            }
            return (Attribute)attributes[0];
        }

		/// <summary>
		/// Localizes the rootControl and all it's children
		/// </summary>
		/// <param name="rootControl">Contains the substring used to look up the string using the resourceManager</param>
		/// <param name="control">The control to localize</param>
		/// <param name="cultureInfo">Specified culture</param>
		[Obsolete("Functionality must not get used any more. Use VS internal functions in stead.", true)]
		public static void LocalizeControl(ResourceManager resourceManager, Control rootControl, Control control, CultureInfo cultureInfo)
		{
			// The resource key is the root control's full type name, then an underscore, then the
			// control name, with every dot replaced by an underscore. Example: root "A.B.Form1"
			// and control "btnOk" give "A_B_Form1_btnOk".
			object localizedString = resourceManager.GetString(string.Format("{0}_{1}", rootControl.GetType().FullName, control.Name).Replace('.', '_'), cultureInfo);
			if (localizedString is string && (string)localizedString != null)
			{
				control.Text = localizedString.ToString();
			}
			foreach (Control c in control.Controls)
			{
				LocalizeControl(resourceManager, rootControl, c, cultureInfo);
			}
		}

		/// <summary>
		/// Selects the first value of all combos that do not have any value selected 
		/// </summary>
		public static void PreSelectComboBoxes(Control control)
		{
			// This only fills combos that have items and no selection, so a selection the user
			// already made is kept. Recursion reaches combos nested at any depth.
			if (control is ComboBox && ((ComboBox)control).SelectedIndex == -1 && ((ComboBox)control).Items.Count > 0)
			{
				((ComboBox)control).SelectedIndex = 0;
			}

			foreach (Control c in control.Controls)
			{
				PreSelectComboBoxes(c);
			}
		}

        /// <summary>
		/// Determine the needed width of the datagridview (sum of all multipling columns) to prevent horizontal scrollbar
        /// </summary>
        /// <param name="dataGridView"> DataGrid</param>
        public static int GetNeededDataGridViewWidth(DataGridView dataGridView)
        {
            // Row headers add width only when they are visible. Hidden columns are left out, so a
            // grid with no visible columns and no row headers returns 0.
            int neededWidth = dataGridView.RowHeadersVisible ? dataGridView.RowHeadersWidth : 0;
            foreach (DataGridViewColumn dataGridViewColumn in dataGridView.Columns)
            {
                if (dataGridViewColumn.Visible)
                {
                    neededWidth += dataGridViewColumn.Width;
                }
            }
            return neededWidth;
        }

        /// <summary>
        /// Resizes the combo as long as there is enough space on the form.
        /// </summary>
        /// <param name="ultraCombo">The combo.</param>
        /// <param name="variableColumnName">Is the name of the column which should grow dynamically. Null if not required.</param>
        public static void FitComboBoxSizeToActiveChildTab(UltraCombo ultraCombo, PerformAutoSizeType autoSizeType, string variableColumnName)
        {
            // All first-band columns are auto-sized before their widths are summed below, so the
            // sum uses the new widths.
            foreach (UltraGridColumn ugc in ultraCombo.DisplayLayout.Bands[0].Columns)
            {
                ugc.PerformAutoResize(autoSizeType, true);
            }

            if (AppRuntime.MainWindow != null && AppRuntime.MainWindow.ActiveControl != null)
            {
                int comboAvailableWidth;
                comboAvailableWidth = AppRuntime.MainWindow.ActiveControl.Width;
                // Example: an active control 800 wide, the combo at X=100 and columns totalling
                // 900 leave -200, meaning 200 pixels too wide.
                comboAvailableWidth -= ultraCombo.Location.X;

                foreach (UltraGridColumn ugc in ultraCombo.DisplayLayout.Bands[0].Columns)
                {
                    comboAvailableWidth -= ugc.Width;
                }

                // Only the named column is shrunk; with no name given, a combo that is too wide
                // keeps its size.
                if (comboAvailableWidth < 0 && !string.IsNullOrEmpty(variableColumnName))
                {
                    UltraGridColumn comboVariableColumn = ultraCombo.DisplayLayout.Bands[0].Columns[variableColumnName];

                    //PerformAutoResize seems not to be able to shrink a column so do it manually
                    if (comboVariableColumn.Width + comboAvailableWidth < 30)
                    {
                        // The variable column never drops below 30 pixels, so the combo can still
                        // be wider than the space available. Example: a width of 120 with -200
                        // available would give -80, so it is clamped to 30.
                        comboVariableColumn.Width = 30;
                    }
                    else
                    {
                        // comboAvailableWidth is negative here, so adding it shrinks the column.
                        // Example: 300 + (-200) gives 100.
                        comboVariableColumn.Width += comboAvailableWidth;
                    }

                    // Text cut off in the shrunken column stays readable through each cell's
                    // tooltip; a null value gets an empty tooltip.
                    foreach (UltraGridRow ugr in ultraCombo.Rows)
                    {
                        ugr.Cells[comboVariableColumn].ToolTipText = ugr.Cells[comboVariableColumn].Value == null ? string.Empty : ugr.Cells[comboVariableColumn].Value.ToString();
                    }

                }
            }
        }

        /// <returns>Returns the generated destination formular instance</returns>
        public static FormularContainer MapFormular(FormularContainer sourceFormularInstance, string destinationFormularTemplateName)
        {
            if (sourceFormularInstance == null)
            {
                throw new ArgumentNullException("sourceFormularInstance");
            }

            if (destinationFormularTemplateName == null)
            {
                throw new ArgumentNullException("destinationFormularTemplateName");
            }

            IFormularService fs = ServiceManager.GetService<IFormularService>();
            if (fs == null)
            {
                // A missing formular service returns null instead of throwing, so callers must
                // check for null.
                return null;
            }

            FormularContainer fd = null;

            // Same template: elements are matched by name and no mapping rules are used. This is
            // an ordinal, case-sensitive comparison.
            if (string.Compare(sourceFormularInstance.FormularTemplateName, destinationFormularTemplateName) == 0)
            {
                // This uses the active child window's subview, so it needs an active child window;
                // an unknown patient returns null.
                if (ServiceManager.GetService<IPatientManagementService>().GetPatientByID(sourceFormularInstance.PatientID, AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView) == null)
                {
                    return null;
                }

                fd = fs.CreateFormularInstanceFromTemplateName(destinationFormularTemplateName, sourceFormularInstance.PatientID);

                Dictionary<string, FormularElement> sourceNameMapping = fs.FlatFormularElementsByName(sourceFormularInstance);
                Dictionary<string, FormularElement> destinationNameMapping = fs.FlatFormularElementsByName(fd);

                foreach (KeyValuePair<string, FormularElement> kvp in sourceNameMapping)
                {
                    // CurrentDateTime elements are not copied, so the new instance keeps the value
                    // it was created with. Names found only in the source are ignored.
                    if (destinationNameMapping.ContainsKey(kvp.Key) &&
                        string.Compare(kvp.Value.ClassName, typeof(Dorrezo.Evlerio.Module.Forms.UI.CurrentDateTime).FullName) != 0)
                    {
                        destinationNameMapping[kvp.Key].Text = kvp.Value.Text;
                        destinationNameMapping[kvp.Key].SerializedData = kvp.Value.SerializedData;
                    }
                }

                return fd;
            }

            fd = fs.CreateFormularInstanceFromTemplateName(destinationFormularTemplateName, sourceFormularInstance.PatientID);

            // Different templates: values are copied only along the stored element mapping rules
            // between the two template IDs. Rules whose source or destination element is missing
            // are skipped.
            List<FormularElementMappingRule> rules = fs.GetFormularTemplateElementMappings(sourceFormularInstance.FormularTemplateID, fd.FormularTemplateID);

            Dictionary<long, FormularElement> fsd = fs.FlatFormularElements(sourceFormularInstance);
            Dictionary<long, FormularElement> fdd = fs.FlatFormularElements(fd);


            foreach (FormularElementMappingRule rule in rules)
            {
                if (fsd.ContainsKey(rule.SourceFormularTemplateElementID) && fdd.ContainsKey(rule.DestinationFormularTemplateElementID))
                {
                    fdd[rule.DestinationFormularTemplateElementID].Text = fsd[rule.SourceFormularTemplateElementID].Text;
                    fdd[rule.DestinationFormularTemplateElementID].SerializedData = fsd[rule.SourceFormularTemplateElementID].SerializedData;
                }
            }

            return fd;
        }
	}
}
