/*
 * Lets the user enter a new text entry or edit an existing one, made of a mandatory short code and
 * a description. The constructor that takes a region, type and optional entry sets the title and
 * fills both boxes from that entry. Clicking OK first asks the mandatory field extender for
 * missing input. It then asks the HausarztPlus service whether the trimmed short code is already
 * used in the selected cost center, region and type. Any error is shown and keeps the dialog open.
 * The edited values are read back through MyShort and MyDescription.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Win.Tools.MandatoryFieldExtender;
using Dorrezo.Evlerio.Beo.Text;

namespace Dorrezo.Evlerio.Module.HausarztPlus.Text.Dialogs
{
    /// <summary>
    ///  Dialog für Eingabe eines neuen bzw. zum Editieren eines bestehenden Textbausteins
    /// </summary>
    public class TextDataDialog : DialogBase
    {
        #region <members>

        #region <protected members>
        #endregion

        #region <public members>

        #region <public properties>

        /// <summary>
        /// Reads return the trimmed text, but writes store the value unchanged.
        /// </summary>
        public String MyShort
        {
            get { return tbShort.Text.Trim(); }
            set { tbShort.Text = value; }
        }

        /// <summary>
        /// Works like MyShort for the description box: a value set here is shown as given, and a
        /// read trims it, so "  abc " comes back as "abc".
        /// </summary>
        public String MyDescription
        {
            get { return tbDescription.Text.Trim(); }
            set { tbDescription.Text = value; }
        }
        #endregion

        #region <static properties>

        #endregion

        #region <read-only properties>

        #endregion

        #region <public methods>
        #endregion

        #region <static methods>

        #endregion

        #region <events>

        #endregion

        #endregion

        #region <internal members>
        #endregion

        #region <private members>

        #region <private properties>
        /// <summary>
        /// Region and type limit the duplicate search in OnOkButtonClick. The parameterless
        /// constructor leaves them at their default values.
        /// </summary>
        private TextRegion _TextRegion;
        private TextType _TextType;
        /// <summary>
        /// The entry being edited, or null for a new one. Its id decides whether a short code match
        /// is the entry itself. The dialog only reads it and never writes the edited text back into
        /// it.
        /// </summary>
        private TextData _TextData = null;
        #endregion

        #region <private methods>
        #endregion

        #region <Designer erzeugt>
        private System.Windows.Forms.GroupBox _gbDocData;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox tbDescription;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Marks tbShort and tbDescription as mandatory with forced input and links them to label13
        /// and label6 as their descriptions. OnOkButtonClick reads its error text.
        /// </summary>
        private Dorrezo.Evlerio.Win.Tools.MandatoryFieldExtender.MandatoryFieldExtender mandatoryFieldExtender;
        private System.Windows.Forms.TextBox tbShort;
        private System.Windows.Forms.Label label13;
        #endregion

        #endregion

        #endregion

        #region <Windows Form Designer generated code>
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The extender is created with components, so disposing components also releases the
            // extender.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextDataDialog));
            this._gbDocData = new System.Windows.Forms.GroupBox();
            this.tbShort = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.mandatoryFieldExtender = new Dorrezo.Evlerio.Win.Tools.MandatoryFieldExtender.MandatoryFieldExtender(this.components);
            this.ContentPanel.SuspendLayout();
            this._gbDocData.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this._gbDocData);
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            // 
            // BtnPanel
            // 
            resources.ApplyResources(this.BtnPanel, "BtnPanel");
            // 
            // CancelBtn
            // 
            resources.ApplyResources(this.CancelBtn, "CancelBtn");
            // 
            // OkBtn
            // 
            resources.ApplyResources(this.OkBtn, "OkBtn");
            // 
            // _gbDocData
            // 
            this._gbDocData.Controls.Add(this.tbShort);
            this._gbDocData.Controls.Add(this.label13);
            this._gbDocData.Controls.Add(this.tbDescription);
            this._gbDocData.Controls.Add(this.label6);
            resources.ApplyResources(this._gbDocData, "_gbDocData");
            this._gbDocData.Name = "_gbDocData";
            this._gbDocData.TabStop = false;
            // 
            // tbShort
            // 
            this.mandatoryFieldExtender.SetDescription(this.tbShort, resources.GetString("tbShort.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.tbShort, this.label13);
            this.mandatoryFieldExtender.SetForceInput(this.tbShort, true);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.tbShort, true);
            resources.ApplyResources(this.tbShort, "tbShort");
            this.tbShort.Name = "tbShort";
            this.mandatoryFieldExtender.SetSortIndex(this.tbShort, 0);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.ForeColor = System.Drawing.Color.Red;
            this.label13.Name = "label13";
            // 
            // tbDescription
            // 
            this.mandatoryFieldExtender.SetDescription(this.tbDescription, resources.GetString("tbDescription.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.tbDescription, this.label6);
            this.mandatoryFieldExtender.SetForceInput(this.tbDescription, true);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.tbDescription, true);
            resources.ApplyResources(this.tbDescription, "tbDescription");
            this.tbDescription.Name = "tbDescription";
            this.mandatoryFieldExtender.SetSortIndex(this.tbDescription, 0);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Name = "label6";
            // 
            // TextDataDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Name = "TextDataDialog";
            this.ContentPanel.ResumeLayout(false);
            this._gbDocData.ResumeLayout(false);
            this._gbDocData.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region <constructors>
        /// <summary>
        /// Constructor
        /// </summary>
        public TextDataDialog()
            : base()
        {
            // The controls must exist before InitControls and SetInitialFocus touch them.
            InitializeComponent();
            InitControls();
            // The cursor starts in the short code box, which is also where focus goes back after a
            // failed OK.
            SetInitialFocus();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public TextDataDialog(string title, TextRegion tr, TextType tt, TextData td = null)
            : this()
        {
            // The caller's title replaces any window text applied from resources in
            // InitializeComponent.
            this.Text = title;
            _TextRegion = tr;
            _TextType = tt;
            _TextData = td;

            // The chained constructor already ran InitControls while _TextData was null, which
            // cleared the boxes. This second call fills them from the given entry.
            InitControls();
        }
        #endregion

        #region <event handlers>
        /// <summary>
        /// Both boxes are cleared first, so a null entry leaves them empty instead of keeping
        /// earlier text.
        /// </summary>
        private void InitControls()
        {
            tbShort.Text = string.Empty;

            tbDescription.Text = string.Empty;

            if (_TextData != null)
            {
                tbShort.Text = _TextData.Short;
                tbDescription.Text = _TextData.Description;
            }
        }
        private void SetInitialFocus()
        {
            tbShort.Select();
        }
        protected override void OnOkButtonClick(System.ComponentModel.CancelEventArgs e)
        {
            // An empty result means every mandatory field (short code and description) has input.
            string errors = mandatoryFieldExtender.CreateDefaultErrorMessage();

            if (string.IsNullOrEmpty(errors))
            {
                //überprüfen ob das eingegebene Kürzel bereits vorhanden ist
                IHausarztPlusService srvHausarztPlus = ServiceManager.GetService<IHausarztPlusService>();
                IUserManagementService srvUserMgmt = ServiceManager.GetService<IUserManagementService>();

                // If either service is unavailable, the uniqueness check is skipped and the dialog
                // can close.
                if (srvHausarztPlus != null && srvUserMgmt != null)
                {
                    // The search covers only the cost center that user management reports as
                    // selected.
                    TextDataRequest req = new TextDataRequest(srvUserMgmt.GetSelectedCostCenter().ID);
                    // The exact match uses the trimmed short code, limited to the selected cost
                    // center, region and type.
                    req.Exact = true;
                    // This is the same trimmed text that MyShort returns, so " AB" and "AB" count
                    // as the same code.
                    req.SearchFor = tbShort.Text.Trim(); ;
                    req.TextRegion = _TextRegion;
                    req.TextType = _TextType;

                    List<TextData> list = srvHausarztPlus.GetTextDataList(req);
                    // A null or empty result means there is no conflict, and errors stays empty.
                    if (list != null && list.Count > 0)
                    {
                        bool forceError = true;
                        // When editing a stored entry (id > 0), matches only conflict if one has a
                        // different id, so finding the entry itself is allowed. For a new entry,
                        // any match is a conflict.
                        if (_TextData != null && _TextData.TextDataId > 0)
                        {
                            forceError = false;
                            foreach (TextData td in list)
                            {
                                // Example: when editing id 7, a result of {7} leaves forceError
                                // false. A result of {7, 12} sets it to true at 12 and stops the
                                // loop.
                                if (!td.TextDataId.Equals(_TextData.TextDataId))
                                {
                                    forceError = true;
                                    break;
                                }
                            }
                        }
                        if (forceError)
                        {
                            // The duplicate message replaces the empty error text, so the shared
                            // error path below shows it like a missing field error.
                            errors = SR.TextDataDialog_ShortExists;
                        }
                    }
                }
            }
            // On any error the dialog stays open and focus returns to the short code.
            // base.OnOkButtonClick runs only when there are no errors.
            if (!string.IsNullOrEmpty(errors))
            {
                MessageDialog.ShowError(this, errors);
                e.Cancel = true;
                tbShort.Select();
                return;
            }
            // Reached only without errors. Passing e on unchanged lets the base class finish the
            // OK handling.
            base.OnOkButtonClick(e);
        }
        #endregion
    }
}
