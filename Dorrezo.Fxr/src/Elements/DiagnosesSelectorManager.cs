using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Fxr.Presentation;

namespace Dorrezo.Fxr.Elements
{
    /// <summary>
    /// A <see cref="GenericComponentManager{T}"/> that works with <see cref="DiagnosesSelector"/>s.
    /// </summary>
    public sealed class DiagnosesSelectorManager : GenericComponentManager<DiagnosesSelector>
    {
        #region Member

        /// <summary>
        /// Keyed by part id, so there is one part manager for each part.
        /// </summary>
        private readonly IDictionary<string, PartDiagnosesSelectorManager> _Managers = new Dictionary<string, PartDiagnosesSelectorManager>();

        #endregion

        #region Overrides of GenericComponentManager<DiagnosesSelector>
        /// <summary>
		/// Callback for <see cref="GenericComponentManager{T}.OnComponentRegistered"/>.
        /// </summary>
        /// <param name="component">The component that was registered.</param>
        protected override void OnComponentRegistered(DiagnosesSelector component)
        {
            // REMARK: Whenever a selector wants to set the state that changes but does not represend the gobal state.
            component.StateChanged += OnDiagnosisChanged;

            // Registers with the part manager before the base class is notified.
            RegisterComponentnInternal(component);

            base.OnComponentRegistered(component);
        }

        private void RegisterComponentnInternal(DiagnosesSelector component)
        {
            PartDiagnosesSelectorManager manager = GetManagerForSurroundingContainer(component);

            // The first selector in a part creates that part's manager; the cast throws if the
            // parent is not a Part.
            if (manager == null)
            {
                // No manager was found, so we create a brand new manager with scope to the current component
                var part = (Part)component.Parent;
                manager = new PartDiagnosesSelectorManager(part);
                _Managers.Add(manager.PartId, manager);
            }

            manager.RegisterMember(component);
        }

        /// <summary>
		/// Callback for <see cref="GenericComponentManager{T}.OnComponentUnregistered"/>.
        /// </summary>
        /// <param name="component">The component that was unregistered.</param>
        protected override void OnComponentUnregistered(DiagnosesSelector component)
        {
            component.StateChanged -= OnDiagnosisChanged;

            UnregisterComponentInternal(component);

            base.OnComponentUnregistered(component);
        }

		private void UnregisterComponentInternal(DiagnosesSelector component)
		{
            PartDiagnosesSelectorManager manager = GetManagerForSurroundingContainer(component);
			
			if (manager != null)
			{
				manager.UnregisterMember(component);
				// Removes the manager once its last selector is gone, so an empty part leaves no
				// entry behind.
				if(manager.AmountOfManagedComponents == 0)
					_Managers.Remove(manager.PartId);
			}
		}

		private void OnDiagnosisChanged(object sender, ValueUpdateArgs<Diagnosis> args)
        {
            // A sender that is not a DiagnosesSelector becomes null and then fails inside the
            // write.
            WriteDataToShareContext(sender as DiagnosesSelector, args.NewValue);
        }

		private void WriteDataToShareContext(DiagnosesSelector selector, Diagnosis diagnosis)
        {
            if (CanWriteStateToDataShareContext)
            {
                if (!Diagnosis.IsEmptyDiagnosis(diagnosis))
                {
                    // Writes from the selector's current selection, not from the event value; the
                    // two must agree when the event is raised.
                    DataShareContext.SetData(selector.Id, selector.SelectedDiagnosis.IcdCode);
                }
                else
                {
                    DataShareContext.RemoveData(selector.Id);
                }
            }
        }

        /// <summary>Callback for <see cref="GenericComponentManager{T}.OnReadState"/>.</summary>
        /// <param name="dataCtx">The context data.</param>
        protected override void OnReadState(DataContext dataCtx)
        {
            var alreadySelectedDiagnosImCurrentPart = false;
            // Starts at 1 and carries over between selectors, so a diagnosis created for an
            // unmatched code reuses the last matched id.
            long selectedSheinID = 1;
            Diagnosis selectedDiagnosisFromCurrentPart = null;

            // Reads from a snapshot, so managers added or removed by selection changes do not
            // disturb the loop.
            var managerCopy = CreateCopyOfManagerCollection();
            foreach (PartDiagnosesSelectorManager manager in managerCopy)
            {
                alreadySelectedDiagnosImCurrentPart = false;
                foreach (var ds in manager)
                {
                    var icd10 = dataCtx.GetData(ds.Id);
                    
                    if (icd10.IsNotNull())
                    {
                        foreach (Diagnosis diag in ds.Items)
                        {
                            // Codes are matched ignoring case; the first match wins.
                            if (String.Compare(icd10, diag.IcdCode, StringComparison.InvariantCultureIgnoreCase) == 0)
                            {
                                selectedDiagnosisFromCurrentPart = diag;
                                selectedSheinID = diag.ScheinDiagnosisId;
                                alreadySelectedDiagnosImCurrentPart = true;

                                break;
                            }
                        }
                        
                        // Set as Selected, because the Diagnosis comes from the Data2Select.
                        if (selectedDiagnosisFromCurrentPart != null)
                        {
                            ds.SelectedDiagnosis = selectedDiagnosisFromCurrentPart;
                            // Reset so the next selector does not reuse this match.
                            selectedDiagnosisFromCurrentPart = null;
                            ds.Enabled = true;
                        }
                        else
                        {
                            // Add and Set as Selected, because the Data2Select comes with Diagnosis.
                            var newDiag = new Diagnosis(selectedSheinID, icd10, string.Empty, null, string.Empty, String.Empty, false)
                            {
                                Deleted = true
                            };
                            
                            ds.AddDiagnosis(newDiag);
                            ds.SelectedDiagnosis = newDiag;
                            ds.Enabled = true;
                            alreadySelectedDiagnosImCurrentPart = false;
                        }

                    }
                    else
                    {
                        // A selector with no data is enabled only if the selector just before it
                        // had a match.
                        if (alreadySelectedDiagnosImCurrentPart)
                            ds.Enabled = true;
                        alreadySelectedDiagnosImCurrentPart = false;
                    }
                }
            }
        }

        /// <summary>Callback for <see cref="GenericComponentManager{T}.OnWriteState"/>.</summary>
        /// <param name="dataCtx">The data context.</param>
        protected override void OnWriteState(DataContext dataCtx)
        {
            PartDiagnosesSelectorManager[] managerCopy = CreateCopyOfManagerCollection();
            foreach (PartDiagnosesSelectorManager manager in managerCopy)
            {
                foreach (DiagnosesSelector item in manager)
                {
                    // Selectors with no selection have their entry removed, so stale codes are not
                    // left behind.
                    if (item.SelectedDiagnosis != null)
                    {
                        dataCtx.SetData(item.Id, item.SelectedDiagnosis.IcdCode);
                    }
                    else
                    {
                        dataCtx.RemoveData(item.Id);
                    }
                }
            }
        }

        ///<summary>Callback for <see cref="GenericComponentManager{T}.OnPrinting"/>.</summary>
        ///<param name="gfx">The device context.</param>
        ///<param name="settings">The settings.</param>
        protected override void OnPrinting(Graphics gfx, PrintSettings settings)
        {
            PartDiagnosesSelectorManager[] managerCopy = CreateCopyOfManagerCollection();

            foreach (PartDiagnosesSelectorManager manager in managerCopy)
            {
                // Only the first manager whose part is on the printed page is printed; other parts
                // on the same page are skipped.
                if(manager.ManagesComponentsOnPage(settings.Page))
                {
                    manager.Print(gfx, settings);
                    break;
                }
            }
        }
		#endregion

		private PartDiagnosesSelectorManager GetManagerForSurroundingContainer(DiagnosesSelector component)
		{
			PartDiagnosesSelectorManager manager;
			
			// This is not very safe (really should check for NULL for all) but we
			// need only check if we got a manager; if not - we must create one
			// which we gladly do below when the condition fails since we never
			// try to add a selector whos parent is NON-null
			var part = (Part)component.Parent;
			// The cast and the parent access throw if the selector has no parent or the parent is
			// not a Part.
			_Managers.TryGetValue(part.Id, out manager);
			
			return manager;
		}

        private PartDiagnosesSelectorManager[] CreateCopyOfManagerCollection()
        {
            var managerCopy = new PartDiagnosesSelectorManager[_Managers.Count];
            // Copies the values so that callers can change _Managers while they iterate.
            _Managers.Values.CopyTo(managerCopy, 0);
            return managerCopy;
        }

        /// <summary>
        /// Notifies the manager that all initialized components have been parsed and prepared.
        /// </summary>
        /// <remarks>
        /// <para>
        /// <i>Order of Operation</i> - The <see cref="EndInit"/> method should be the last method
        /// fired by the manager. <b>In addition</b> - all components managed by this manager
        /// should be totally prepared for use (as if the manager has enumerated each member and
        /// prepared it one-by-one).
        /// </para>
        /// </remarks>
        public override void EndInit()
        {
            foreach (PartDiagnosesSelectorManager manager in _Managers.Values)
            {
                // The shared context is passed down before each manager's EndInit, which writes
                // into it.
                manager.DataShareContext = DataShareContext;
                manager.EndInit();
            }
        }

       /// <summary>
        /// Implements the 'Reset' button by setting diagnosis texts visible/ not visible again
        /// </summary>
        /// <param name="_visibility">if set to <c>true</c> [_visibility].</param>
        public void SetDiagnosisTextsVisible(bool _visibility)
        {
            // Applies to every registered selector on every part.
            foreach (DiagnosesSelector selector in Components)
            {
                    selector.ShowDiagnosisTexts = _visibility;
            }
        }
    }
}
