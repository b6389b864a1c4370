/*
 * Validates the controls of a patient view and reports the ones that fail. The extender stores two
 * designer-set strings for each control: a description and an optional error text. The error
 * provider registers each control with those strings and a parameterless check, either passed in
 * directly or read from the extender. RunValidation then calls either all registered checks or the
 * one for a given control. When asked to be modal, it shows one error dialog that lists the
 * failures under a header taken from the string resources. On disposal, both components null out
 * their per-control records and empty their dictionaries.
 */
namespace Dorrezo.Evlerio.Module.Patient
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Text;
    using System.Windows.Forms;
    using SR = Dorrezo.Evlerio.Module.Patient.StringResources.SR;
    using Dorrezo.Evlerio.Client.UI;

    partial class PatientView
    {
        public class PatientViewErrorProvider : ErrorProvider
        {
            /// <summary>
            /// Holds one record per control; registering the same control again replaces its
            /// earlier record.
            /// </summary>
            private Dictionary<Control, PatientViewErrorProviderData> _ControlsToValidate;

            public PatientViewErrorProvider(IContainer container)
                : base(container)
            {
                _ControlsToValidate = new Dictionary<Control, PatientViewErrorProviderData>();
            }


            /// <summary>
            /// All four arguments are required. An empty error description is allowed and means the
            /// failure message shows only the control description.
            /// </summary>
            internal void AddControl(Control control, string controlDescription, string errorDescription, ValidationMethod validationMethod)
            {
                if (control == null)
                {
                    throw new ArgumentNullException("control");
                }
                if (controlDescription == null)
                {
                    throw new ArgumentNullException("controlDescription");
                }
                if (errorDescription == null)
                {
                    throw new ArgumentNullException("errorDescription");
                }
                if (validationMethod == null)
                {
                    throw new ArgumentNullException("validationMethod");
                }

                // Indexer assignment rather than Add, so re-registering a control overwrites its
                // texts and check instead of throwing.
                _ControlsToValidate[control] = new PatientViewErrorProviderData(control, controlDescription, errorDescription, validationMethod);
            }
            /// <summary>
            /// Reads both strings from the extender for this control. A control whose description
            /// there is unset, null or empty is skipped and not registered, so its check never
            /// runs.
            /// </summary>
            internal void AddControl(Control control, PatientViewErrorInformationExtender errorInformation, ValidationMethod validationMethod)
            {
                if (control == null)
                {
                    throw new ArgumentNullException("control");
                }
                if (errorInformation == null)
                {
                    throw new ArgumentNullException("errorInformation");
                }
                if (validationMethod == null)
                {
                    throw new ArgumentNullException("validationMethod");
                }

                string controlDescription = errorInformation.GetControlDescription(control);
                if (string.IsNullOrEmpty(controlDescription))
                {
                    return;
                }

                string errorDescription = errorInformation.GetErrorDescription(control);
                // The extender can return null for an error description that was never set. It is
                // turned into an empty string so the other overload's required-argument check
                // passes.
                AddControl(control, controlDescription, errorDescription ?? string.Empty, validationMethod);
            }
            /// <summary>
            /// Calls every registered check without stopping at the first failure. Returns true
            /// only when none failed; with nothing registered it returns true and shows no dialog.
            /// </summary>
            internal bool RunValidation(bool modal)
            {
                List<PatientViewErrorProviderData> invalidControls = new List<PatientViewErrorProviderData>();
                foreach (PatientViewErrorProviderData errorProviderData in _ControlsToValidate.Values)
                {
                    bool isValid = errorProviderData._ValidationMethod();
                    if (isValid == false)
                    {
                        invalidControls.Add(errorProviderData);
                    }
                }

                if (modal && invalidControls.Count > 0)
                {
                    // Example: a failure described as "Birth date" with error "must be a date" and
                    // one described as "Name" with no error text give the header, then a new line
                    // and "- Birth date (must be a date)", then a new line and "- Name".
                    StringBuilder invalidEntries = new StringBuilder(SR.PatientView_InvalidDataMsgHeader);
                    foreach (PatientViewErrorProviderData invalidControl in invalidControls)
                    {
                        // The description goes in as an argument, so braces in it are kept as text.
                        invalidEntries.AppendFormat("{0}- {1}", Environment.NewLine, invalidControl._ControlDescription);
                        // With no error text, the parenthesised part is left out.
                        if (string.IsNullOrEmpty(invalidControl._ErrorDescription))
                        {
                            continue;
                        }
                        invalidEntries.AppendFormat(" ({0})", invalidControl._ErrorDescription);
                    }
                    MessageDialog.ShowError(invalidEntries.ToString());
                }

                int invalidControlCount = invalidControls.Count;
                invalidControls.Clear();
                return invalidControlCount <= 0;
            }
            /// <summary>
            /// Runs only the check registered for the given control. The dictionary holds at most
            /// one record per control, so the loop matches once or not at all.
            /// </summary>
            internal bool RunValidation(Control control, bool modal)
            {
                string errorDescription = null;
                bool controlIsValid = true;
                foreach (PatientViewErrorProviderData errorProviderData in _ControlsToValidate.Values)
                {
                    if (errorProviderData._Control != control)
                    {
                        continue;
                    }
                    bool isValid = errorProviderData._ValidationMethod();
                    controlIsValid = isValid;
                    // The text shown for a failure prefers the error description and falls back to
                    // the control description when that is empty. Example: description "Name" with
                    // empty error text fails and is shown as the header, a new line and "-Name",
                    // with no space after the dash.
                    errorDescription = isValid ? string.Empty : (string.IsNullOrEmpty(errorProviderData._ErrorDescription) ? errorProviderData._ControlDescription : errorProviderData._ErrorDescription);
                }

                // A control that was never registered counts as valid and no dialog is shown.
                if (modal && !controlIsValid)
                {
                    MessageDialog.ShowError(string.Format("{0}{1}-{2}", SR.PatientView_InvalidDataMsgHeader, Environment.NewLine, errorDescription));
                }

                // An unregistered control, or one whose check passed, returns true; only a failing
                // check returns false.
                return controlIsValid;
            }

            /// <summary>
            /// Nulls every record and empties the dictionary whatever the disposing flag. Any
            /// exception there is written to the trace output and swallowed, so base.Dispose still
            /// runs.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                try
                {
                    foreach (PatientViewErrorProviderData data in _ControlsToValidate.Values)
                    {
                        data.Dispose();
                    }
                    _ControlsToValidate.Clear();
                }
                catch (Exception exception)
                {
                    System.Diagnostics.Trace.WriteLine(exception.Message);
                }

                base.Dispose(disposing);
            }

            /// <summary>
            /// Holds what one registration supplied: the control, its two texts and its check.
            /// </summary>
            private class PatientViewErrorProviderData : IDisposable
            {
                internal Control _Control;
                internal string _ControlDescription;
                internal string _ErrorDescription;
                internal ValidationMethod _ValidationMethod;

                internal PatientViewErrorProviderData(Control control, string controlDescription, string errorDescription, ValidationMethod validationMethod)
                {
                    if (control == null)
                    {
                        throw new ArgumentNullException("control");
                    }
                    if (controlDescription == null)
                    {
                        throw new ArgumentNullException("controlDescription");
                    }
                    if (errorDescription == null)
                    {
                        throw new ArgumentNullException("errorDescription");
                    }
                    if (validationMethod == null)
                    {
                        throw new ArgumentNullException("validationMethod");
                    }

                    _Control = control;
                    _ControlDescription = controlDescription;
                    _ErrorDescription = errorDescription;
                    _ValidationMethod = validationMethod;
                }

                /// <summary>
                /// Only drops references; the control itself is left undisposed.
                /// </summary>
                public void Dispose()
                {
                    _Control = null;
                    _ControlDescription = null;
                    _ErrorDescription = null;
                    _ValidationMethod = null;
                }
            }

            /// <summary>
            /// A check returns true when the control's current content is acceptable and false when
            /// it should be reported.
            /// </summary>
            internal delegate bool ValidationMethod();
        }

        [ProvideProperty("ControlDescription", typeof(Control))]
        [ProvideProperty("ErrorDescription", typeof(Control))]
        [ProvideProperty("Test", typeof(Control))]
        public class PatientViewErrorInformationExtender : Component, IExtenderProvider
        {
            /// <summary>
            /// Entries are created lazily by either setter and keyed by control; a control never
            /// set through this extender has no entry.
            /// </summary>
            private Dictionary<Control, ErrorInformation> _ExtendedControls;

            /// <summary>
            /// Adding itself to the container ties this component's disposal to the container's.
            /// </summary>
            public PatientViewErrorInformationExtender(IContainer container)
                : this()
            {
                container.Add(this);
            }
            public PatientViewErrorInformationExtender()
            {
                _ExtendedControls = new Dictionary<Control, ErrorInformation>();
            }


            /// <summary>
            /// Returns empty for a control without an entry. It can return null when only the error
            /// description was set for that control, because the entry's description field then
            /// stays unset.
            /// </summary>
            [ExtenderProvidedProperty]
            [Localizable(true)]
            [DefaultValue("")]
            public string GetControlDescription(Control control)
            {
                if (!_ExtendedControls.ContainsKey(control))
                {
                    return string.Empty;
                }

                if (_ExtendedControls[control] == null)
                {
                    return string.Empty;
                }

                return _ExtendedControls[control]._ControlDescription;
            }
            /// <summary>
            /// Creates the entry on first use. Passing null stores null, which the getter then
            /// returns as is.
            /// </summary>
            [ExtenderProvidedProperty]
            [Localizable(true)]
            [DefaultValue("")]
            public void SetControlDescription(Control control, string controlDescription)
            {
                if (!_ExtendedControls.ContainsKey(control))
                {
                    _ExtendedControls[control] = new ErrorInformation(control);
                }

                _ExtendedControls[control]._ControlDescription = controlDescription;
            }

            /// <summary>
            /// Mirrors GetControlDescription: empty for an unknown control, null when only the
            /// control description was set.
            /// </summary>
            [ExtenderProvidedProperty]
            [Localizable(true)]
            [DefaultValue("")]
            public string GetErrorDescription(Control control)
            {
                if (!_ExtendedControls.ContainsKey(control))
                {
                    return string.Empty;
                }

                if (_ExtendedControls[control] == null)
                {
                    return string.Empty;
                }

                return _ExtendedControls[control]._ErrorDescription;
            }
            /// <summary>
            /// Like SetControlDescription, creates the entry on first use before storing the text.
            /// </summary>
            [ExtenderProvidedProperty]
            [Localizable(true)]
            [DefaultValue("")]
            public void SetErrorDescription(Control control, string errorDescription)
            {
                if (!_ExtendedControls.ContainsKey(control))
                {
                    _ExtendedControls[control] = new ErrorInformation(control);
                }

                _ExtendedControls[control]._ErrorDescription = errorDescription;
            }

            /// <summary>
            /// Same pattern as the provider's disposal: records are nulled, the dictionary is
            /// emptied, and a failure is only traced before base disposal.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                try
                {
                    foreach (ErrorInformation data in _ExtendedControls.Values)
                    {
                        data.Dispose();
                    }
                    _ExtendedControls.Clear();
                }
                catch (Exception exception)
                {
                    System.Diagnostics.Trace.WriteLine(exception.Message);
                }

                base.Dispose(disposing);
            }

            /// <summary>
            /// Any Control can receive the provided properties; other objects cannot.
            /// </summary>
            public bool CanExtend(object extendee)
            {

                return extendee is Control;
            }

            /// <summary>
            /// Per-control store behind the provided properties; each text field stays null until
            /// its setter runs.
            /// </summary>
            private class ErrorInformation : IDisposable
            {
                internal Control _Control;
                internal string _ControlDescription;
                internal string _ErrorDescription;

                internal ErrorInformation(Control control, string controlDescription, string errorDescription)
                    : this(control)
                {
                    _ControlDescription = controlDescription;
                    _ErrorDescription = errorDescription;
                }
                internal ErrorInformation(Control control)
                {
                    _Control = control;
                }

                public void Dispose()
                {
                    _Control = null;
                    _ControlDescription = null;
                    _ErrorDescription = null;
                }
            }
        }
    }
}
