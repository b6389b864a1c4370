/*
 * Binds one form profile to the details area of a view. FillDetailsArea copies a profile into the
 * controls, EditFields switches them between read-only and editable, and GetFormProfile or
 * PrintTestPage copy the control values back into a clone through FillFormProfile. The presenter
 * keeps a private clone of the loaded profile in _FormProfile and an edit flag in _InEditMode.
 * Most methods return early until FillDetailsArea has set the clone, and ClearFields sets it back
 * to null. Validation treats copies, both margins and the printer profile as required, marks
 * failures on the view's info provider and can also show an error message through the view.
 * Checkbox handlers keep the blank-form and without-practice-document options consistent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorrezo.Evlerio.Gui;
using Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Gui;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.FormProfilesSettings
{
    /// <summary>
    ///   Presenter for the details area that is shown at the right side of the form profile view.
    /// </summary>
    public class FormProfileDetailsAreaPresenter : Dorrezo.Evlerio.Gui.Presenter<IFormProfileDetailsArea>
    {
        #region Private Constants

        /// <summary>
        /// Supplies printer profiles, the client name, visibility rules and test printing; it is
        /// set once in the constructor.
        /// </summary>
        private readonly IFormProfilesSettingsService _Service;

        #endregion

        #region Private Fields

        /// <summary>
        /// True while the controls are editable. Only EnableView writes it, and
        /// SelectPrinterProfile and FillDetailsArea read it to decide whether to validate.
        /// </summary>
        private bool _InEditMode;

        /// <summary>
        /// Private clone of the profile last passed to FillDetailsArea, with its ID copied over. It
        /// is null before the first load and after ClearFields; then PrintTestPage, GetFormProfile
        /// and ValidateView return early, and EditFields only enables or disables controls.
        /// </summary>
        private FormProfile _FormProfile;

        #endregion

        #region Ctor

        /// <summary>
        ///   Initializes the presenter for the view.
        /// </summary>
        /// <param name="view">View of form profile details area</param>
        /// <param name="infoProvider">Provider of UI information</param>
        public FormProfileDetailsAreaPresenter(IFormProfileDetailsArea view, IInfoProvider infoProvider) 
            : this(view, infoProvider , ServiceManager.GetService<IFormProfilesSettingsService>())
        { }

        /// <summary>
        /// Maps each required element to the message its IsRequired validator reports. The field
        /// initializer runs before either constructor body, so the dictionary exists when the
        /// constructor adds its four entries.
        /// </summary>
        private Dictionary<IViewElement, string> _RequirementsMessages = new Dictionary<IViewElement, string>();

        /// <summary>
        ///   Initializes the presenter for the view.
        /// </summary>
        /// <param name="view">View</param>
        /// <param name="infoProvider">Provider of UI information</param>
        /// <param name="service">Service to use</param>
        public FormProfileDetailsAreaPresenter(IFormProfileDetailsArea view, IInfoProvider infoProvider, IFormProfilesSettingsService service)
            : base(view, infoProvider)
        {
            _Service = service;

            // ValidatingRequirements later looks these entries up with View.Copies and the other
            // elements as keys, so it finds them only if the view hands back equal element objects
            // each time.
            _RequirementsMessages.Add(View.Copies, SR.Copies);
            _RequirementsMessages.Add(View.MarginLeft, SR.MarginX);
            _RequirementsMessages.Add(View.MarginTop, SR.MarginY);
            _RequirementsMessages.Add(View.PrinterProfiles, SR.PrinterProfileName);

            // Handlers are attached once. They also run when this presenter sets Checked itself,
            // if the view raises the event for changes made in code.
            View.IsStandardFormProfile.CheckedChanged += ((sender, e) => ChangeCheckedStandardProfil());

            View.IsBlankoFormular.CheckedChanged += ((sender, e) => ChangeCheckedBlankoFormular());

            View.PrintTestPage.Click += ((sender, e) => PrintTestPage());
        }

        #endregion

        #region View Events
        /// <summary>
        /// print a test page with current settings
        /// </summary>
        private void PrintTestPage()
        {
            try
            {
                // With no profile loaded there is nothing to print; EnableView also disables the
                // test-page button in that case.
                if (_FormProfile == null)
                {
                    return;
                }
                // Works on a copy, so the test print reflects unsaved edits without changing
                // _FormProfile. The ID is set explicitly so the copy carries the source's ID
                // whatever Clone copies. Unlike GetFormProfile, no required-field check runs
                // first.
                var tmpPrintSettings = (FormProfile)_FormProfile.Clone();
                tmpPrintSettings.ID = _FormProfile.ID;

                tmpPrintSettings = FillFormProfile(tmpPrintSettings);

                _Service.PrintTestFormProfile(tmpPrintSettings);
            }
            catch (InvalidCastException invalidCast)
            {
                View.ShowError(invalidCast.Message);
            }
            catch (Exception exception)
            {
                // Any failure from reading the view or from the service is reported through the
                // view instead of leaving the click handler.
                View.ShowError(exception.Message);
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        ///  Load the printer profiles into the view.
        /// </summary>
        private void InitPrinterProfiles()
        {
            // The list is reloaded on every FillDetailsArea, so SelectPrinterProfile searches the
            // current list.
            View.PrinterProfiles.DataSource = _Service.GetPrinterProfiles();
        }

        /// <summary>
        /// Reset information about validatation errors
        /// </summary>
        private void ResetValidatingErrors()
        {
            View.InfoProvider.ClearErrors();
        }

        #endregion
              
        #region Public Methods

        #region Transport
        /// <summary>
        /// Fill elements of the view form profile not null fields
        /// </summary>
        /// <param name="formProfile"></param>
        public void FillDetailsArea(FormProfile formProfile)
        {
            // Errors are cleared before the null check, so even a rejected call removes old error
            // marks.
            ResetValidatingErrors();

            Guard.ArgumentNotNull(formProfile, "formProfile");

            InitPrinterProfiles();

            // _FormProfile must be set before SelectPrinterProfile and the visibility methods run,
            // because they read it, and ValidateView returns false while it is null.
            _FormProfile = (FormProfile)formProfile.Clone();
            _FormProfile.ID = formProfile.ID;

            View.Copies.Value = formProfile.Copies;
            SelectPrinterProfile(formProfile.PrinterProfile);
            // Margins are stored as whole hundredths and shown as decimals. For example, a
            // TopMargin of 250 appears as 2.5, and FillFormProfile multiplies by 100 to turn it
            // back into 250.
            View.MarginTop.Value = (decimal)formProfile.TopMargin / 100;
            View.MarginLeft.Value = (decimal)formProfile.LeftMargin / 100;

            View.IsStandardFormProfile.Checked = formProfile.IsStandardFormProfile;
            View.IsLandscape.Checked = formProfile.Landscape;
            // Portrait is always the opposite of landscape, so exactly one orientation is checked.
            View.IsPortrait.Checked = !View.IsLandscape.Checked;
            View.IsPrintStamp.Checked = formProfile.PrintStamp;
            View.IsPrintBackground.Checked = formProfile.PrintBackground;
            View.IsWithoutPracticeDocument.Checked = formProfile.PrintWithoutPracticeDocument;
            // This is set after IsWithoutPracticeDocument. If the assignment raises CheckedChanged
            // and the box ends up unchecked, ChangeCheckedBlankoFormular disables and unchecks the
            // without-practice-document box that was just set.
            View.IsBlankoFormular.Checked = formProfile.PrintAsBlankoFormular;
            VisibleBackGround();                        
            VisibleBlankoFormular();

            // When a new profile is shown during editing, required fields are checked at once, so
            // missing values are marked immediately.
            if (InEditMode())
            {
                ValidatingRequirements();
            }
        }

        /// <summary>
        /// Get the form profile filled whith elements of the view.
        /// </summary>
        /// <returns>FormProfile</returns>
        public FormProfile GetFormProfile()
        {
            if (_FormProfile == null)
            {
                return null;
            }
            // The ID is copied explicitly, as in FillDetailsArea.
            var newFormProfile = (FormProfile)_FormProfile.Clone();
            newFormProfile.ID = _FormProfile.ID;

            // If any required field is empty, the copy is returned without the view's values, as
            // it was loaded, and the failing fields are marked on the view.
            if (ValidatingRequirements())
            {
                newFormProfile = FillFormProfile(newFormProfile);
            }

            return newFormProfile;
        }

        /// <summary>
        /// Fill form profile not null fields
        /// </summary>
        /// <param name="profile"></param>
        /// <returns></returns>
        private FormProfile FillFormProfile(FormProfile profile)
        {
            const int factor = 100;

            profile.PrinterProfile = View.PrinterProfiles.SelectedItem == null ? null : View.PrinterProfiles.SelectedItem;
            profile.Copies = (int)View.Copies.Value;
            // The client name comes from the service on each fill, not from the view or the loaded
            // profile.
            profile.ClientName = _Service.GetClientName();

            // The cast truncates: a left margin of 2.555 becomes 255.5 and then 255.
            profile.LeftMargin = (int)(View.MarginLeft.Value * factor);
            profile.TopMargin = (int)(View.MarginTop.Value * factor);
            profile.Landscape = View.IsLandscape.Checked;
            profile.IsStandardFormProfile = View.IsStandardFormProfile.Checked;
            profile.PrintBackground = View.IsPrintBackground.Checked;
            profile.PrintStamp = View.IsPrintStamp.Checked;
            profile.PrintWithoutPracticeDocument = View.IsWithoutPracticeDocument.Checked;
            profile.PrintAsBlankoFormular = View.IsBlankoFormular.Checked;

            return profile;
        }
        #endregion

        #region Set Elements

        /// <summary>
        /// Select the printer profile corresponding to the id of the profile. if not exist profile corresponding to the id, 
        ///     select the printer profile corresponding to the name.
        /// </summary>
        /// <param name="printerProfile"></param>
        private void SelectPrinterProfile(Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.PrinterProfile printerProfile)
        {
            // A null argument clears the selection in the else branch.
            if (printerProfile != null)
            {
                if (View.PrinterProfiles.DataSource != null)
                {
                    // This matches by ID first, then by name. If nothing matches, the previous
                    // selection is left as it was.
                    var profiles = View.PrinterProfiles.DataSource;
                    // An ID match takes precedence, and a name match is tried only when no ID
                    // matches. If neither matches, the earlier selection stays.
                    var profile = profiles.FirstOrDefault(p => p.ID.Equals(printerProfile.ID))
                        ?? profiles.FirstOrDefault(p => string.Equals(p.PrinterProfileName, printerProfile.PrinterProfileName));
                    if (profile != null)
                    {
                        View.PrinterProfiles.SelectedItem = profile;
                    }
                }
            }
            else
            {
                View.PrinterProfiles.SelectedItem = null;
            }

            // An ID match whose name differs is rejected. For example, with a requested ID 5 named
            // A and a list entry ID 5 named B, B is selected above and then cleared here. A
            // leftover earlier selection is also cleared unless its name equals the requested one.
            if (View.PrinterProfiles.SelectedItem != null && printerProfile != null &&
                !View.PrinterProfiles.SelectedItem.PrinterProfileName.Equals(printerProfile.PrinterProfileName))
            {
                View.PrinterProfiles.SelectedItem = null;
            }

            // During editing, a missing printer profile triggers full validation, including the
            // error message. ClearFields leaves edit mode first, so clearing does not trigger it.
            if (_InEditMode && View.PrinterProfiles.SelectedItem == null)
            {
                ValidateView();
            }
        }

        #endregion

        #region Enabled Elements

        /// <summary>
        /// Manage the view to edit or show only.
        /// </summary>
        /// <param name="editFields"></param>
        internal void EditFields(bool editFields)
        {
            // Captured before EnableView overwrites _InEditMode, so a repeated switch into edit
            // mode can be told apart from a fresh one.
            bool oldValue = _InEditMode;

            EnableView(editFields);

            // With no profile loaded, the controls are enabled or disabled, but nothing is focused
            // or validated.
            if (_FormProfile == null)
            {
                return;
            }

            if (editFields)
            {
                View.Focus();
                // A profile that is already standard cannot be unchecked here; only a non-standard
                // one can be made standard.
                View.IsStandardFormProfile.Enabled = !View.IsStandardFormProfile.Checked;
                // Called directly because no CheckedChanged fires here. It unchecks the
                // without-practice-document box if EnableView left it disabled.
                ChangeCheckedStandardProfil();

                View.MarginTop.SelectElement();

                // If the view was already editable, validation runs with showErrors false, so
                // fields are marked but no message is shown. When edit mode is entered anew, the
                // required fields are checked and marked the same way.
                if (oldValue)
                {
                    ValidateInputValues(!oldValue);
                }
                else
                {
                    ValidatingRequirements();
                }
            }
            else
            {
                // Leaving edit mode removes all error marks.
                ResetValidatingErrors();
            }
        }

        /// <summary>
        /// Returns <c>true</c> if the view shows editable fields.
        /// </summary>
        /// <returns></returns>
        internal bool InEditMode()
        {
            return _InEditMode;
        }

        #endregion

        #region Private Methodes

        /// <summary>
        /// Enable the elements of the view
        /// </summary>
        /// <param name="enabled"></param>
        private void EnableView(bool enabled)
        {
            // This is the only place that writes _InEditMode.
            _InEditMode = enabled;
            View.MarginTop.Enabled = enabled;
            View.MarginLeft.Enabled = enabled;
            View.IsLandscape.Enabled = enabled;
            View.IsPortrait.Enabled = enabled;
            View.Copies.Enabled = enabled;
            View.PrinterProfiles.Enabled = enabled;
            View.IsPrintBackground.Enabled = enabled;
            View.IsStandardFormProfile.Enabled = enabled;
            View.IsPrintStamp.Enabled = enabled;
            // The without-practice-document box is usable only while the blank-form box is
            // checked, the same rule ChangeCheckedBlankoFormular applies.
            View.IsWithoutPracticeDocument.Enabled = View.IsBlankoFormular.Checked && enabled;
            View.IsBlankoFormular.Enabled = enabled;
            // Test printing is available whenever a profile is loaded, in edit mode or not.
            View.PrintTestPage.Enabled = _FormProfile != null;
        }

        /// <summary>
        /// Uncheked suppressed buttons
        /// </summary>
        private void ChangeCheckedStandardProfil()
        {
            // Unchecks options whose boxes are disabled, so a disabled box never stays checked.
            if (!View.IsWithoutPracticeDocument.Enabled)
            {
                View.IsWithoutPracticeDocument.Checked = false;
            }

            if (!View.IsBlankoFormular.Enabled)
            {
                View.IsBlankoFormular.Checked = false;
            }
        }

        /// <summary>
        /// Control enabling of the button "IsWithoutPracticeDocument"
        /// </summary>
        private void ChangeCheckedBlankoFormular()
        {
            // Unchecking the blank-form box also disables and unchecks the
            // without-practice-document box; checking it only re-enables that box.
            if (View.IsBlankoFormular.Checked)
            {
                View.IsWithoutPracticeDocument.Enabled = true;
            }
            else
            {
                View.IsWithoutPracticeDocument.Enabled = false;
                View.IsWithoutPracticeDocument.Checked = false;
            }
        }

        /// <summary>
        /// Validating all not null fields
        /// </summary>
        /// <returns></returns>
        public bool ValidatingRequirements()
        {
            // All four validators are built and evaluated on each call. The first failing one, in
            // the order copies, left margin, top margin, printer profile, gets the focus.
            return ValidateLabeledFields(
                            Dorrezo.Evlerio.Gui.Validators.IsRequired(View.Copies, _RequirementsMessages[View.Copies]),
                            Dorrezo.Evlerio.Gui.Validators.IsRequired(View.MarginLeft, _RequirementsMessages[View.MarginLeft]),
                            Dorrezo.Evlerio.Gui.Validators.IsRequired(View.MarginTop, _RequirementsMessages[View.MarginTop]),
                            Dorrezo.Evlerio.Gui.Validators.IsRequired(View.PrinterProfiles, _RequirementsMessages[View.PrinterProfiles]));
        }

        /// <summary>
        /// Validating a set of fields.
        /// </summary>
        /// <param name="validators"></param>
        private bool ValidateLabeledFields(params IElementValidator[] validators)
        {
            // Previous errors are cleared first, so only the current failures stay marked.
            View.InfoProvider.ClearErrors();
            var actionBrokenRules = Array.FindAll(validators, validator => !validator.IsValid());
            if (actionBrokenRules.Length == 0)
            {
                return true;
            }

            Array.ForEach(actionBrokenRules, validator => View.InfoProvider.SetError(validator.Element, validator.Message));
            // Only the first failing element gets focus, even when several fail.
            actionBrokenRules[0].Element.SelectElement();
            return false;
        }

        /// <summary>
        /// Validation of all fields, show errors.
        /// </summary>
        /// <param name="showErrors"></param>
        /// <returns></returns>
        private bool ValidateInputValues(bool showErrors)
        {
            // showErrors controls only the extra message; the fields are marked either way.
            var isValid = ValidatingRequirements();
            
            if (!isValid)
            {
                if (showErrors)
                {
                    GetValidatingErrors();
                }

                return false;
            }
            return true;
        }    

        /// <summary>
        /// Validation of all fields, show errors.
        /// </summary>
        /// <returns></returns>
        public bool ValidateView()
        {
            // With nothing loaded, the view counts as invalid and no errors are marked.
            if (_FormProfile == null)
            {
                return false;
            }

            var isValid = ValidatingRequirements();

            if (isValid)
            {
                return true;
            }
            GetValidatingErrors();
            return false;
        }

        /// <summary>
        /// Get & shows errors.
        /// </summary>
        private void GetValidatingErrors()
        {
            // The message is shown only when the view's info provider also implements
            // ILabeledInfoProvider; otherwise the per-field marks are the only feedback.
            var errors = View.InfoProvider as ILabeledInfoProvider;

            if (errors == null)
            {
                return;
            }
            View.ShowError(errors.GetError());
        }

        #endregion

        #region Clear
        /// <summary>
        /// Clear elements of the view
        /// </summary>
        internal void ClearFields()
        {
            // Edit mode is left before _FormProfile is cleared and before
            // SelectPrinterProfile(null) runs, so no validation fires on the emptied fields.
            EditFields(false);
            _FormProfile = null;
            
            View.Copies.Value = 0;
            SelectPrinterProfile(null);
            View.MarginTop.Value = 0;
            View.MarginLeft.Value = 0;

            View.IsStandardFormProfile.Checked = false;
            View.IsLandscape.Checked = false;
            View.IsPrintStamp.Checked = false;
            View.IsPrintBackground.Checked = false;
            View.IsWithoutPracticeDocument.Checked = false;
            View.IsBlankoFormular.Checked = false;
        }
        #endregion

        #region Visible Buttons

        /// <summary>
        /// Control visible of the button "IsPrintBackGround"
        /// </summary>
        private void VisibleBackGround()
        {
            // The service decides using the loaded profile. FillDetailsArea calls this after
            // _FormProfile is set.
            View.IsPrintBackground.Visible = _Service.AllowVisibleBackGroundByFormProfile(_FormProfile);
        }

        /// <summary>
        /// Control visible of the button "IsBlankoFormular"
        /// </summary>
        private void VisibleBlankoFormular()
        {
            View.IsBlankoFormular.Visible = _Service.AllowVisibleBlankoFormularByFormProfile(_FormProfile);
        }
       
        /// <summary>
        /// Control visible of the button "IsWithoutPracticeDocument"
        /// </summary>
        private void VisiblePracticeDocument()
        {
            View.IsWithoutPracticeDocument.Visible = _Service.AllowVisiblePracticeDocumentByFormProfile(_FormProfile);
        }
        #endregion

        #endregion
    }
}
