using System;
using System.Collections.Generic;
using Dorrezo.FormDesigner.Common;
using System.Windows.Forms;

namespace Dorrezo.FormDesigner.FormElements.Diagnoses
{
    /// <summary>
    /// A manager for all the Diagnose controls on the screen and their interactions.
    /// </summary>
    /// <since version="1.0.6.0">Initial Release</since>
    public sealed class DiagnosesManager
    {
        #region Mediator stuff
        /// <summary>
        /// Keyed by UniqueIdentifier (parent hash plus control name), so a second control with the
        /// same name under the same part makes Add throw.
        /// </summary>
        private SortedList<string, DiagnosesSelector> _DiagnoseControls = new SortedList<string, DiagnosesSelector>();
        private DiagnosesMediator _Mediator = new DiagnosesMediator();
        /// <summary>
        /// Call this method whenever a new diagnose control is dropped onto the form.
        /// </summary>
        /// <param name="control">The control being registered.</param>
        /// <remarks>The control is only registered if a parent part can be found for it.  Its
        /// unique identifier must not have been registered already.
        /// </remarks>
        /// <exception cref="System.ArgumentNullException">If the supplied control is null</exception>
        /// <since version="1.0.6.0">Initial Release</since>
        internal void Register(DiagnosesSelector control)
        {
            if (control == null) throw new ArgumentNullException("control");
            // Controls with no IPart ancestor are silently ignored: they get no family name, no
            // identifier and no event wiring.
            IPart parent = GetParentIdentity(control);
            if (parent != null)
            {
                // The family key is the parent's hash code as text; GetFamily compares parents by
                // reference instead, so this string is only a label.
                string parentHash = parent.GetHashCode().ToString();
                control.FamilyName = parentHash;
                control.UniqueIdentifier = string.Format("{0}{1}", parentHash, control.Name);
                 // Add throws ArgumentException on a duplicate key, and that happens before the
                 // event handlers below are attached.
                 _DiagnoseControls.Add(control.UniqueIdentifier, control);
                control.SelectedDiagnosisChanged += new EventHandler<SelectedDiagnosisChangedEventArgs>(OnSelectedDiagnosisChanged);
                // Every registered control hears every assignment broadcast, whatever its family.
                _DiagnosisAssigned += new EventHandler<DiagnosisAssignedEventArgs>(control.OnDiagnosisAssigned);
            }
        }

        /// <summary>
        /// Method to remove the specific control from the <see cref="DiagnosesManager"/>.
        /// </summary>
        /// <param name="control">The control to unregister.</param>
        /// <exception cref="System.ArgumentNullException">If the supplied control is null</exception>
        /// <since version="1.0.8.1">Initial Release</since>
        internal void Unregister(DiagnosesSelector control)
        {
            if (control == null) throw new ArgumentNullException("control");

            // Controls that never registered have no identifier, so only the event handlers are
            // detached; removing an absent handler does nothing.
            if (string.IsNullOrEmpty(control.UniqueIdentifier) == false)
            {
                _DiagnoseControls.Remove(control.UniqueIdentifier);

                // Drops the cached parent so a later control reusing this identifier searches for
                // its parent again.
                _ParentDictionary.Remove(control.UniqueIdentifier);
            }

            control.SelectedDiagnosisChanged -= OnSelectedDiagnosisChanged;
            _DiagnosisAssigned -= control.OnDiagnosisAssigned;
        }

        /// <summary>
        /// A method to handle the SelectedDiagnosisChanged event where it disables and enables
        /// other <see cref="DiagnosesSelector"/> controls based upon the current state
        /// of the entire family structure of controls.
        /// </summary>
        /// <param name="sender">The control on the form already validated as a DiagnoseControl.</param>
        /// <param name="e">The SelectedDiagnosisChangedEventArgs instance containing the event data.</param>
        /// <since version="1.0.6.2">Initial Release</since>
        internal void OnSelectedDiagnosisChanged(object sender, SelectedDiagnosisChangedEventArgs e)
        {
            DiagnosesSelector senderControl = sender as DiagnosesSelector;
            // Events from controls that were never registered, or were already unregistered, are
            // ignored.
            if (senderControl == null || !_DiagnoseControls.ContainsKey(senderControl.UniqueIdentifier)) return;
            //Disable ourselves
            senderControl.Enabled = false;
            //Calculate our family
            IList<DiagnosesSelector> family = GetFamily(senderControl);
            // Pickers holding a value stay enabled and blank ones are disabled for now; the steps
            // below re-enable exactly one blank.
            foreach (DiagnosesSelector temp in family)
            {
                //Make sure everyone else is enabled if they have a selection.  If not, they
                //have no selection.  do not enable them unless we are moving them into spot 0
                //which we will check for later.
                temp.Enabled = (temp.SelectedDiagnosis != null);
            }
            //Rearrange all the other combos for values
            for (int i = 0; i < family.Count; i++)
            {
                // Compaction: each blank slot takes the value of the next filled slot after it.
                // E.g. [A, -, B, -, C] becomes [A, B, C, -, -].
                if (family[i].SelectedDiagnosis != null) continue; //not blank, don't worry
                //Find a guy who has a value and move it up then move on.
                for (int j = i + 1; j < family.Count; j++ )
                {
                    if (family[j].SelectedDiagnosis == null) continue; //is blank, don't worry
                    //Found someone who needs to move to see her, so move the datasource
                    //and break out!
                    family[i].SelectedDiagnosis = family[j].SelectedDiagnosis;
                    // Setting SelectedDiagnosis may raise SelectedDiagnosisChanged again, which
                    // re-enters this handler for the same family.
                    family[j].SelectedDiagnosis = null;
                    // Restarts the scan; the loop's i++ runs next, so scanning resumes at index 1,
                    // not 0.
                    i = 0;
                    break;
                }
            }
            //Determine who should be enabled by moving down the list until we find one
            //that isn't enabled but she previous is, then enable that one if the previous
            //one is not 0
            for (int i = family.Count - 1; i >= 1; i--)
            {
                // Walking from the end, the first picker whose predecessor is enabled (filled) is
                // enabled. With [A, B, -, -] index 2 is enabled.
                if (!family[i - 1].Enabled) continue;
                // The enabled picker may also be one that is already filled, for instance the last
                // one when all are filled.
                family[i].Enabled = true;
                break;
            }
            //If entry zero is still not enabled, check to see if she needs to be
            //enabled.
            if (family.Count > 0 && !family[0].Enabled) family[0].Enabled = true;
            //need to refresh all controls belonging to the same family in case user reselects the same
            //diagnosis for the same family
            foreach (DiagnosesSelector control in family)
            {
                // Focus is given to each member in turn so each control refreshes; the last family
                // member ends up with focus.
                control.Focus();
            }

        }
        #endregion

        #region Main Interface and Opreations
        /// <summary>
        /// A method to obtain the globally selected diagnoses used.
        /// </summary>
        /// <param name="combo">The control to get the family members selected diagnosis</param>
        /// <returns>A collection of non-null diagnoses selected by this family.</returns>
        /// <since version="1.0.6.2">Initial Release</since>
        internal ICollection<FormDiagnosis> GetGlobalSelection(DiagnosesSelector combo)
        {
            // Order follows the SortedList key order of the identifiers, and a picker with no
            // IPart parent yields an empty list.
            IList<DiagnosesSelector> family = GetFamily(combo);
            List<FormDiagnosis> selectedDiagnoses = new List<FormDiagnosis>();
            FormDiagnosis formDiagnose;
            foreach (DiagnosesSelector record in family)
            {
                formDiagnose = record.SelectedDiagnosis;
                if (formDiagnose != null) selectedDiagnoses.Add(formDiagnose);
            }
            return selectedDiagnoses;
        }

        /// <summary>
        /// Given a single instance of a combo box, find all other combo box controls who share
        /// the same parent combo box.
        /// </summary>
        /// <param name="combo">The control to get the family for</param>
        /// <returns>A collection of all the combo boxes which share the supplied combo's parent.</returns>
        private IList<DiagnosesSelector> GetFamily(DiagnosesSelector combo)
        {
            if (combo == null) throw new ArgumentNullException("combo");
            IList<DiagnosesSelector> family = new List<DiagnosesSelector>();
            IPart ourParent;
            ourParent = GetParentIdentity(combo);
            // A control without an IPart ancestor has no family, not even itself.
            if (ourParent == null) return family;
           
            IPart itParent;
            foreach (DiagnosesSelector comboRecord in _DiagnoseControls.Values)
            {
                itParent = GetParentIdentity(comboRecord);
                // Parents are compared by reference, so two different part objects never share a
                // family even if they are equal.
                if (comboRecord != null &&
                    System.Object.ReferenceEquals(itParent, ourParent))
                    family.Add(comboRecord);
            }
            return family;
        }

        Dictionary<string,IPart> _ParentDictionary = new Dictionary<string,IPart>();
        /// <summary>
        /// Given a drop-down control, determine the parent of this control, that we will use as the
        /// Identifier
        /// </summary>
        /// <param name="combo">The combo box to obtain the parent for.</param>
        /// <returns>The parent to this control.</returns>
        private IPart GetParentIdentity(DiagnosesSelector combo)
        {
            if (combo == null) throw new ArgumentNullException("combo");
            IPart TempParent = null;
            IFormElement TempForm = combo.Parent;
            if (string.IsNullOrEmpty(combo.UniqueIdentifier) == false)
            {
                // Cache hit returns early; a cached null falls through to walk the parent chain
                // again.
                _ParentDictionary.TryGetValue(combo.UniqueIdentifier, out TempParent);
                if (TempParent != null) return TempParent;
            }


            // Walks up the element tree until the first element that implements IPart; null if
            // none.
            while (TempForm != null)
            {
                TempParent = TempForm as IPart;
                if (TempParent == null)
                {
                    TempForm = TempForm.Parent;
                }
                else break;
            }

            // Only controls with an identifier are cached, so lookups made before Register assigns
            // one always walk the tree.
            if (string.IsNullOrEmpty(combo.UniqueIdentifier) == false)
                _ParentDictionary[combo.UniqueIdentifier] = TempParent;

            return TempParent;
        }

        /// <summary>
        /// Get or set the diagnoses mediator to use with this manager if any.
        /// </summary>
        /// <value>The diagnose mediator to interface with, or null if none to use.</value>
        /// <since version="1.0.6.2">Initial Release</since>
        public DiagnosesMediator Mediator
        {
            get { return _Mediator; }
            internal set 
            {
                // Detaches the old mediator's back-reference before swapping, so a replaced
                // mediator no longer points at this manager.
                if (_Mediator != null) _Mediator.Manager = null;
                _Mediator = value;
                if (_Mediator != null) _Mediator.Manager = this;
            }
        }

        /// <summary>
        /// A method to interface with the the <see cref="DiagnosesMediator.OnDiagnosisEnteredManually"/> method in the replaceable mediator.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The event arguments passed in this event.</param>
        /// <exception cref="System.ArgumentNullException">Thrown when either sender or e are null.</exception>
        /// <since version="1.0.6.2">Initial Release</since>
        internal void OnDiagnosisEnteredManually(object sender, KeyEventArgs e)
        {
            if (sender == null) throw new ArgumentNullException("sender");
            if (e == null) throw new ArgumentNullException("e");
            // With no mediator assigned, manual entries are dropped without any error.
            if (_Mediator != null) _Mediator.OnDiagnosisEnteredManually(sender, e);
        }

        private EventHandler<DiagnosisAssignedEventArgs> _DiagnosisAssigned;

        /// <summary>
        /// Event unique to the DiagnosisManager to indicate another diagnosis has been assigned
        /// elsewhere and this control is not acting upon said diagnosis.
        /// </summary>
        /// <since version="1.0.6.0">Initial Release</since>
        public event EventHandler<DiagnosisAssignedEventArgs> DiagnosisAssigned
        {
            // Synchronized locks on this instance. Register and Unregister change the same
            // delegate without taking that lock.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { _DiagnosisAssigned += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { _DiagnosisAssigned -= value; }
        }

        /// <summary>
        /// Method to fire off the DiagnosisAssigned event with a well-defined API
        /// </summary>
        /// <param name="sender">The sending object (not used for this manager, but used for mediator classes)</param>
        /// <param name="e">The event arguments.</param>
        /// <exception cref="System.ArgumentNullException">The supplied event arguments is null.</exception>
        /// <since version="1.0.6.0">Initial Release</since>
        internal void OnDiagnosisAssigned(object sender, DiagnosisAssignedEventArgs e)
        {
            if (e == null) throw new ArgumentNullException("e");
            // With no subscribers the call does nothing, but e must still be non-null.
            if (_DiagnosisAssigned != null) _DiagnosisAssigned(sender, e);
        }
        #endregion

    }
}
