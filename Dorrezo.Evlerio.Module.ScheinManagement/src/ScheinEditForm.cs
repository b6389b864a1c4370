/*
 * Hosts one schein edit control in a dialog and runs the validation and save steps for the OK and
 * Cancel buttons. CreateByScheinType builds each form through the private constructor and assigns
 * exactly one of the six control fields, chosen by schein type. Every later handler picks its
 * branch by testing those fields for null. OnLoad takes the title and initial focus from the
 * chosen control, OnOkButtonClick checks and saves it, and OnCancelButtonClick undoes its changes.
 * For the general schein control, OK also asks the schein management service for rule violations
 * and makes the user confirm saving an incomplete or rule-breaking schein.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Services.Legacy.Contract;
using Dorrezo.Common.DataContainer;

namespace Dorrezo.Evlerio.Module.ScheinManagement
{
    /// <summary>
    /// Stellt ein Form zum Bearbeiten eines Scheines bereit.
    /// </summary>
    public class ScheinEditForm : DialogBase
    {
        /// <summary>
        /// Only one of these six fields is non-null on a form from CreateByScheinType. The others
        /// stay null, so OnLoad, OnOkButtonClick and OnCancelButtonClick each act on that one
        /// control.
        /// </summary>
        ScheinEditControl _ScheinEditControl;
        ScheinPrivatEditControl _ScheinPrivatEditControl;
        IvScheinEditControl _IvScheinEditControl;
        DmpKostenerstattungEditControl _DmpKostenerstattungEditControl;
        ScheinBGEditControl _BGScheinEditControl;        

        IGeLScheinEditControl _IGeLScheinEditControl;

        private IContainer components;

        /// <summary>
        /// Die Bearbeitungsoberfläche
        /// </summary>
        public ScheinEditControl ScheinEditControl
        {
            get { return _ScheinEditControl; }
        }

        /// <summary>
        /// Die Bearbeitungsoberfläche für private Scheine
        /// </summary>
        public ScheinPrivatEditControl ScheinPrivatEditControl
        {
            get { return _ScheinPrivatEditControl; }
        }

        /// <summary>
        /// Die Bearbeitungsoberfläche für BG Scheine
        /// </summary>
        public ScheinBGEditControl BGScheinEditControl
        {
            get { return _BGScheinEditControl; }
        }

        /// <summary>
        /// Die Bearbeitungsoberfläche für IV Scheine
        /// </summary>
        public IvScheinEditControl IvScheinEditControl
        {
            get { return _IvScheinEditControl; }
        }

        /// <summary>
        /// Die Bearbeitungsoberfläche für IGeL Scheine.
        /// </summary>
        public IGeLScheinEditControl IGeLScheinEditControl
        {
            get { return _IGeLScheinEditControl; }
        }

        /// <summary>
        /// Null unless the form was created for ScheinType.DmpKostenerstattung.
        /// </summary>
        public DmpKostenerstattungEditControl DmpKostenerstattungEditControl
        {
            get { return _DmpKostenerstattungEditControl; }
        }


        /// <summary>
        /// Konstruktor für den Designer.
        /// </summary>
        private ScheinEditForm()
        {
            // Private, so code outside this class must build the form through CreateByScheinType,
            // which assigns the hosted control after this constructor has returned.
            InitializeComponent();
        }

        /// <summary>
        /// Handles the Load event of the ScheinEditForm control.
        /// </summary>
        /// <param name="e">The <see cref="System.EventArgs"></see> instance containing the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // A form that never had a control assigned, such as one built only by the designer,
            // keeps its title and focus untouched.
            if (_ScheinEditControl == null
                && _ScheinPrivatEditControl == null
                && _IvScheinEditControl == null
                && _DmpKostenerstattungEditControl == null
                && _BGScheinEditControl == null
                && _IGeLScheinEditControl == null)
            {
                return;
            }
            // The general control is tested first and is the only one whose InsurantTypeChanged
            // event is hooked. The IV and DMP branches set no title, so the caption stays as
            // InitializeComponent applied it from resources.
            if (_ScheinEditControl != null)
            {
                Text = _ScheinEditControl.ScheinName;
                _ScheinEditControl.Select();

                // Subscribed here rather than in the factory. Dispose unsubscribes it under the
                // same null test on _ScheinEditControl.
                _ScheinEditControl.KvkDataControl.InsurantTypeChanged += KvkDataControl_InsurantTypeChanged;
            }
            else if (_ScheinPrivatEditControl != null)
            {
                Text = _ScheinPrivatEditControl.ScheinName;
                _ScheinPrivatEditControl.Select();
            }
            else if (_BGScheinEditControl != null)
            {
                Text = _BGScheinEditControl.ScheinName;
                _BGScheinEditControl.Select();
            }
            else if (_IGeLScheinEditControl != null)
            {
                Text = _IGeLScheinEditControl.ScheinName;
                _IGeLScheinEditControl.Select();
            }
            else if (_IvScheinEditControl != null)
            {
                _IvScheinEditControl.Select();
            }
            else
            {
                _DmpKostenerstattungEditControl.Select();
            }
        }

        /// <summary>
        /// Setzt den Versicherungsnehmer zurück
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"></see> instance containing the event data.</param>
        private void KvkDataControl_InsurantTypeChanged(object sender, EventArgs e)
        {
            // The event passes the new insurant type as its sender and it is cast back here. None
            // leaves the schein untouched, and any other value clears the insurance holder on the
            // schein being edited.
            if ((InsurantTypes)sender == InsurantTypes.None)
            {
                return;
            }
            _ScheinEditControl.Schein.InsuranceHolder = null;
        }

        /// <summary>
        /// Handles the OkButtonClick event of the ScheinEditForm control.
        /// </summary>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"></see> instance containing the event data.</param>
        protected override void OnOkButtonClick(CancelEventArgs e)
        {
            // Branches are tried in this order: private, IGeL, BG, IV, DMP, then the general
            // control. Every branch first requires a schein creation date. Without one, it shows
            // the error, sets Cancel and returns before base.OnOkButtonClick, so the dialog stays
            // open.
            if (_ScheinPrivatEditControl != null)
            {
                if (!_ScheinPrivatEditControl.KvkDataControl.ScheinCreationDate.HasValue)
                {
                    MessageDialog.ShowError(this, SR.ScheinEditControl_MissingScheinDate);
                    e.Cancel = true;
                    return;
                }
                _ScheinPrivatEditControl.SaveSchein(e);
            }
            else if (_IGeLScheinEditControl != null)
            {
                if (!_IGeLScheinEditControl.KvkDataControl.ScheinCreationDate.HasValue)
                {
                    MessageDialog.ShowError(this, SR.ScheinEditControl_MissingScheinDate);
                    e.Cancel = true;
                    return;
                }
                _IGeLScheinEditControl.SaveSchein(e);
            }
            else if (_BGScheinEditControl != null)
            {
                if (!_BGScheinEditControl.KvkDataControl.ScheinCreationDate.HasValue)
                {
                    MessageDialog.ShowError(this, SR.ScheinEditControl_MissingScheinDate);
                    e.Cancel = true;
                    return;
                }
                _BGScheinEditControl.SaveSchein(e);
            }
            else if (_IvScheinEditControl != null)
            {
                if (!_IvScheinEditControl.KvkDataControl.ScheinCreationDate.HasValue)
                {
                    MessageDialog.ShowError(this, SR.ScheinEditControl_MissingScheinDate);
                    e.Cancel = true;
                    return;
                }
                // CheckKvkData reports problems by setting e.Cancel, so the flag is tested before
                // saving. SaveSchein can cancel too, and the IV error lookup is skipped in that
                // case.
                _IvScheinEditControl.KvkDataControl.CheckKvkData(e);
                if (e.Cancel)
                {
                    return;
                }
                _IvScheinEditControl.SaveSchein(e);

                if (e.Cancel)
                {
                    return;
                }

                // Runs only after a save that did not cancel. Any text it returns is shown as a
                // plain message and does not cancel the OK.
                string retVal = _IvScheinEditControl.GetIvScheinErrors();

                if (!string.IsNullOrEmpty(retVal))
                {
                    MessageDialog.Show(this, retVal);
                }
            }
            else if (_DmpKostenerstattungEditControl != null)
            {
                if (!_DmpKostenerstattungEditControl.KvkDataControl.ScheinCreationDate.HasValue)
                {
                    MessageDialog.ShowError(this, SR.ScheinEditControl_MissingScheinDate);
                    e.Cancel = true;
                    return;
                }
                _DmpKostenerstattungEditControl.KvkDataControl.CheckKvkData(e);
                if (e.Cancel)
                {
                    return;
                }
                _DmpKostenerstattungEditControl.SaveSchein(e);
            }
            else
            {
                // General schein path. In order: creation date check, card data check, readiness
                // check, service rule check, an optional Yes/No confirmation, then the save.
                if (_ScheinEditControl != null && !_ScheinEditControl.KvkDataControl.ScheinCreationDate.HasValue)
                {
                    MessageDialog.ShowError(this, SR.ScheinEditControl_MissingScheinDate);
                    e.Cancel = true;
                    return;
                }

                _ScheinEditControl.KvkDataControl.CheckKvkData(e);

                if (e.Cancel) { return; }

                // Collects every non-fatal finding. If it is still empty after both checks, the
                // schein is saved without asking the user.
                string questionText = null;

                try
                {
                    // The result is compared for exact equality against SktFailure,
                    // MissingMandatoryFieldValues, the KTAB/AG warning and SdkvFailure. Only those
                    // exact values stop the save. Any other value other than Ok only adds text to
                    // the confirmation question.
                    ScheinReadyToSave readyToSave = _ScheinEditControl.CheckReadyToSave();

                    if (readyToSave == ScheinReadyToSave.SktFailure
                        || readyToSave == ScheinReadyToSave.MissingMandatoryFieldValues)
                    {
                        e.Cancel = true;
                        return;
                    }

                    // The message is filled with the display texts of FK4106 and FK4122 from the
                    // edited schein.
                    if (readyToSave == ScheinReadyToSave.SktWarningKtabAgCombinationAlreadyExists)
                    {
                        MessageDialog.ShowError(this, String.Format(SR.ScheinSKTWarningKTABAgCombinationAlreadyExists,
                            this._ScheinEditControl.Schein.FK4106.GetDisplayText(),
                            this._ScheinEditControl.Schein.FK4122.GetDisplayText()));

                        e.Cancel = true;
                        return;
                    }

                    if (readyToSave == ScheinReadyToSave.SdkvFailure)
                    {
                        MessageDialog.ShowError(this, String.Format(SR.ScheinSdkvFailure,
                            this._ScheinEditControl.Schein.ScheinType.GetDisplayText()));
                        e.Cancel = true;
                        return;
                    }

                    if (readyToSave != ScheinReadyToSave.Ok)
                    {
                        questionText = SR.ScheinNotReadyToSave;

                        // Flag test with &. DefaultValuesRequested wins over
                        // MissingOptionalFieldValues, so at most one of the two hints is added.
                        // Example: a result carrying DefaultValuesRequested gives
                        // ScheinNotReadyToSave, a newline, a space, then
                        // DefaultValueInputRequested.
                        if ((readyToSave & ScheinReadyToSave.DefaultValuesRequested) == ScheinReadyToSave.DefaultValuesRequested)
                        {
                            questionText = string.IsNullOrEmpty(questionText)
                                                 ? SR.DefaultValueInputRequested
                                                 : string.Format("{0}{1} {2}", questionText, Environment.NewLine,
                                                                 SR.DefaultValueInputRequested);
                        }
                        else if ((readyToSave & ScheinReadyToSave.MissingOptionalFieldValues) == ScheinReadyToSave.MissingOptionalFieldValues)
                        {
                            questionText = string.IsNullOrEmpty(questionText)
                                                 ? SR.OptionalInputValueRequested
                                                 : string.Format("{0}{1} {2}", questionText, Environment.NewLine,
                                                                 SR.OptionalInputValueRequested);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageDialog.ShowError(this, ex.Message);
                    e.Cancel = true;
                    return;
                }

                // If no service is registered, the rule check is skipped and the schein's
                // ScheinError flag keeps its previous value.
                IScheinManagementService service = ServiceManager.GetService<IScheinManagementService>();

                if (service != null)
                {
                    // The check receives both the edited schein and the card data held by the KVK
                    // control.
                    List<ErrorMessage> errorList = service
                            .CheckRuleComplianceOfSchein(this.ScheinEditControl.Schein,
                                                       this.ScheinEditControl.KvkDataControl.Kvk);
                    if (errorList.Count > 0)
                    {
                        if (string.IsNullOrEmpty(questionText))
                        {
                            questionText = String.Format("{0}{1}", SR.RuleCheckFailed, Environment.NewLine);
                        }
                        else
                        {
                            questionText = String.Format("{0}{1} {2}{3}", questionText,
                                                       Environment.NewLine, SR.RuleCheckFailed, Environment.NewLine);
                        }
                        // Messages are grouped by error code, and each non-empty message is added
                        // on its own line after " - ". Example: errors (5,"A"), (7,"B"), (5,"C")
                        // produce RuleCheckFailed and a newline, then "\n - A\n - C" for code 5
                        // and "\n - B" for code 7. A group whose messages are all empty leaves
                        // temp null, which adds nothing.
                        Dictionary<string, string[]> errorDictionary = this.GetDictionaryOfErrorList(errorList);
                        foreach (KeyValuePair<string, string[]> item in errorDictionary)
                        {
                            string temp = null;
                            foreach (string value in item.Value)
                            {
                                if (!string.IsNullOrEmpty(value))
                                {
                                    temp = string.Format("{0}{1} - {2}", temp, Environment.NewLine, value);
                                }
                            }
                            questionText += temp;
                        }
                        // ScheinError is set from the rule result before the user answers the
                        // question below. It therefore stays set even if the user chooses No and
                        // the save is cancelled.
                        this._ScheinEditControl.Schein.ScheinError = true;
                    }
                    else
                    {
                        this._ScheinEditControl.Schein.ScheinError = false;
                    }
                }

                if (!string.IsNullOrEmpty(questionText))
                {
                    // A blank line and the "save anyway" question are added after the findings.
                    // Answering No cancels the OK and skips the save.
                    questionText = string.Format("{0}{1}{2}{3}", questionText,
                                                 Environment.NewLine, Environment.NewLine, SR.SaveScheinAlthoughNotReady);
                    if (MessageDialog.YesNo(this, questionText) == DialogResult.No)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                if (_ScheinEditControl != null)
                {
                    _ScheinEditControl.SaveSchein(e);
                }
            }
   
            // Reached by every branch that did not return early. This includes a cancelled
            // SaveSchein in the private, IGeL, BG and IV branches, so the base handler gets e with
            // the Cancel value left by the save.
            base.OnOkButtonClick(e);
        }

        /// <summary>
        /// Handles the CancelButtonClick event of the ScheinEditForm control.
        /// </summary>
        /// <param name="e">The <see cref="System.EventArgs"></see> instance containing the event data.</param>
        protected override void OnCancelButtonClick(EventArgs e)
        {
            // The base handler runs first, then UndoScheinChanges on each non-null control. A form
            // from CreateByScheinType has only one such control.
            base.OnCancelButtonClick(e);

            if (_ScheinEditControl != null)
            {
                _ScheinEditControl.UndoScheinChanges();
            }
            if (_ScheinPrivatEditControl != null)
            {
                _ScheinPrivatEditControl.UndoScheinChanges();
            }
            if (_IGeLScheinEditControl != null)
            {
                _IGeLScheinEditControl.UndoScheinChanges();
            }
            if (_BGScheinEditControl != null)
            {
                _BGScheinEditControl.UndoScheinChanges();
            }
            if (_IvScheinEditControl != null)
            {
                _IvScheinEditControl.UndoScheinChanges();
            }
            if (_DmpKostenerstattungEditControl != null)
            {
                _DmpKostenerstattungEditControl.UndoScheinChanges();
            }
        }

        /// <summary>
        /// Creates an instance of the specified type.
        /// </summary>
        /// <param name="scheinType">Type of schein for which a form should be created.</param>
        /// <returns>New instance of ScheinEditForm.</returns>
        public static ScheinEditForm CreateByScheinType(ScheinType scheinType, bool hasASVContext)
        {
            // Each branch creates the form and one matching control. The form is sized to the
            // control plus 85 pixels of height and 32 of width, and the control is docked to fill
            // ContentPanel. Privat and StationaryPrivat share the private control. Every type not
            // listed falls to the general control.
            ScheinEditForm retVal;
            if (scheinType == ScheinType.IvSchein)
            {
                retVal = new ScheinEditForm();
                retVal._IvScheinEditControl = new IvScheinEditControl();
                retVal.Height = retVal._IvScheinEditControl.Height + 85;
                retVal.Width = retVal._IvScheinEditControl.Width + 32;
                retVal._IvScheinEditControl.Dock = DockStyle.Fill;
                retVal.ContentPanel.Controls.Add(retVal._IvScheinEditControl);
            }
            else if (scheinType == ScheinType.Privat || scheinType == ScheinType.StationaryPrivat)
            {
                retVal = new ScheinEditForm();
                retVal._ScheinPrivatEditControl = new ScheinPrivatEditControl();
                retVal.Height = retVal._ScheinPrivatEditControl.Height + 85;
                retVal.Width = retVal._ScheinPrivatEditControl.Width + 32;
                retVal._ScheinPrivatEditControl.Dock = DockStyle.Fill;
                retVal.ContentPanel.Controls.Add(retVal._ScheinPrivatEditControl);
            }
            else if (scheinType == ScheinType.IGel)
            {
                retVal = new ScheinEditForm();
                retVal._IGeLScheinEditControl = new IGeLScheinEditControl();
                retVal.Height = retVal._IGeLScheinEditControl.Height + 85;
                retVal.Width = retVal._IGeLScheinEditControl.Width + 32;
                retVal._IGeLScheinEditControl.Dock = DockStyle.Fill;
                retVal.ContentPanel.Controls.Add(retVal._IGeLScheinEditControl);
            }
            else if (scheinType == ScheinType.BG)
            {
                retVal = new ScheinEditForm();
                retVal._BGScheinEditControl = new ScheinBGEditControl();
                retVal.Height = retVal._BGScheinEditControl.Height + 85;
                retVal.Width = retVal._BGScheinEditControl.Width + 32;
                retVal._BGScheinEditControl.Dock = DockStyle.Fill;
                retVal.ContentPanel.Controls.Add(retVal._BGScheinEditControl);
            }
            else if (scheinType == ScheinType.DmpKostenerstattung)
            {
                retVal = new ScheinEditForm();
                retVal._DmpKostenerstattungEditControl = new DmpKostenerstattungEditControl();
                retVal.Height = retVal._DmpKostenerstattungEditControl.Height + 85;
                retVal.Width = retVal._DmpKostenerstattungEditControl.Width + 32;
                retVal._DmpKostenerstattungEditControl.Dock = DockStyle.Fill;
                retVal.ContentPanel.Controls.Add(retVal._DmpKostenerstattungEditControl);
            }
            else
            {
                retVal = new ScheinEditForm();
                // hasASVContext is used only in this branch, where the general control is built by
                // its own factory for the given type.
                retVal._ScheinEditControl = ScheinEditControl.CreateByScheinType(scheinType, hasASVContext);
                retVal.Height = retVal._ScheinEditControl.Height + 85;
                retVal.Width = retVal._ScheinEditControl.Width + 32;
                retVal._ScheinEditControl.Dock = DockStyle.Fill;
                retVal._ScheinEditControl.Name = "scheinEditControl";
                retVal.ContentPanel.Controls.Add(retVal._ScheinEditControl);

                // BEGIN Set Parent for checkBoxDeferSchein
                retVal._ScheinEditControl.checkBoxDeferSchein.Parent.Controls.Remove(
                    retVal._ScheinEditControl.checkBoxDeferSchein);
                retVal._ScheinEditControl.checkBoxDeferSchein.Location = new Point(24, 0);
                retVal.BtnPanel.Controls.Add((retVal._ScheinEditControl.checkBoxDeferSchein));
                // END Set Parent for checkBoxDeferSchein
            }
            return retVal;
        }

        /// <summary>
        /// Groups the Error List
        /// with the help the ErrorCode
        /// </summary>
        /// <param name="errors"></param>
        /// <returns></returns>
        private Dictionary<string, string[]> GetDictionaryOfErrorList(List<ErrorMessage> errors)
        {
            // Keys are the string form of each ErrorCode. Messages keep their input order within a
            // key because the array is copied to a list, extended and stored back. Example: codes
            // 5, 7, 5 with messages A, B, C give "5" mapped to [A, C] and "7" mapped to [B].
            Dictionary<string, string[]> result = new Dictionary<string, string[]>();
            foreach (ErrorMessage errMessage in errors)
            {
                if (result.ContainsKey(errMessage.ErrorCode.ToString()))
                {
                    List<string> errList = new List<string>(result[errMessage.ErrorCode.ToString()]);
                    errList.Add(errMessage.Message);
                    result[errMessage.ErrorCode.ToString()] = errList.ToArray();
                }
                else
                {
                    result.Add(errMessage.ErrorCode.ToString(), new string[] { errMessage.Message });
                }
            }
            return result;
        }

        /// <summary>
        /// Releases the unmanaged resources used by the Control and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Detaches the handler added in OnLoad. This runs whether or not disposing is true,
            // under the same null test used when it was attached.
            if (_ScheinEditControl != null)
            {
                _ScheinEditControl.KvkDataControl.InsurantTypeChanged -= KvkDataControl_InsurantTypeChanged;
            }

            // components is only disposed on an explicit Dispose call, and only when it was ever
            // assigned.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// On closing, only the IV control is disposed directly. The other hosted controls get no
        /// call here.
        /// </summary>
        private void ScheinEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if(_IvScheinEditControl != null)
            {
                _IvScheinEditControl.Dispose();
            }
         
        }

        /// <summary>
        /// Applies the localized resources of ContentPanel, BtnPanel and the form itself, then
        /// hooks FormClosing so the IV control is disposed when the dialog closes.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ScheinEditForm));
            this.SuspendLayout();
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            resources.ApplyResources(this.BtnPanel, "BtnPanel");
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "ScheinEditForm";
            this.FormClosing += new FormClosingEventHandler(this.ScheinEditForm_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
