using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;

using Dorrezo.Common;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Presentation;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Fxr.Elements
{
	internal sealed class PartDiagnosesSelectorManager : GenericComponentManager<DiagnosesSelector>
	{
		private readonly Part _AssociatedPart;

		public PartDiagnosesSelectorManager(Part associatedPart)
		{
			Guard.ArgumentNotNull(associatedPart, "associatedPart");

			_AssociatedPart = associatedPart;
		}

		/// <summary>
		/// Initializes the diagnoses.
		/// </summary>
		/// <param name="diagnoses">The diagnoses.</param>
		public void InitializeDiagnoses(IList<Diagnosis> diagnoses)
		{
			Guard.ArgumentNotNull(diagnoses, "diagnoses");

			foreach (DiagnosesSelector selector in Components)
				selector.InitializeDiagnoses(diagnoses);
		}

	    /// <summary>Determines whether this instance knows a selector on a specified page.</summary>
		/// <param name="page">The page.</param>
		/// <returns>
		///   <c>true</c> if the selector is located on the specific page; otherwise, <c>false</c>.
		/// </returns>
		public bool ManagesComponentsOnPage(int page)
		{
			bool result = false;

			// A part whose parent is not a Page never matches any page number.
			if (_AssociatedPart.Parent is Page parent)
			{
                result = parent.Number == page;
			}

			return result;
		}

		/// <summary>
		/// Gets the identifier of the associated <see cref="Part"/>.
		/// </summary>
		/// <value>
		/// The identifier of the part.
		/// </value>
		public string PartId
		{
			get { return _AssociatedPart.Id; }
		}

		#region Overrides of GenericComponentManager<DiagnosesSelector>
		/// <summary>Callback for <see cref="GenericComponentManager{T}.OnPrinting"/>.</summary>
		/// <param name="gfx">The device context.</param>
		/// <param name="settings">The settings.</param>
		protected override void OnPrinting(Graphics gfx, PrintSettings settings)
		{
			// The count is taken once before the loop; the inner bounds check guards indexing if
			// the collection shrinks during printing.
			for(int cnt = Components.Count, handler = 0; handler < cnt; handler++)
			{
                DiagnosesSelector component = Components[handler];

                // The match is case-sensitive and on a substring; any selector type containing
                // this text prints without a comma.
                bool sceinDiagnosisWithoutDelimiter = component.SelectorType.Contains("WithoutDelimiter");

                if (ShouldPrintDiagnosis(component))
				{
					Diagnosis diagnosis = component.SelectedDiagnosis;
					bool delimiter = false;

                    //no delimiter in SCEIN
                    if (! sceinDiagnosisWithoutDelimiter)
                    {
                        // A comma follows a diagnosis only if some later selector prints a diagnosis,
                        // so the last printed entry has none. For example, with selections at 0
                        // and 2 and none at 1, entry 0 gets a comma and entry 2 does not.
                        if (handler + 1 < cnt)
                        {
                            for (int inner = handler + 1; inner < cnt; inner++)
                            {
                                if (inner < Components.Count)
                                {
                                    // The delimiter check uses the same selection, PrintIt and
                                    // visibility rules as printing, so a comma only precedes an
                                    // entry that is printed.
                                    delimiter = ShouldPrintDiagnosis(Components[inner]);
                                    if (delimiter)
                                    {
                                        break;
                                    }
                                }

                            }
                        }
                    }

                    PrintingHelper.PrintText(CreateDiagnosisTextForPrinting(diagnosis, delimiter, component.ShowDiagnosisTexts),
                    gfx, component.Font, PrintingHelper.DetermineTargetRectangle(component, settings));
				}
			}
		}
        #endregion

        /// <summary>
        /// Determines whether the <see cref="DiagnosesSelector"/> should print it himself or not
        /// </summary>
        /// <param name="selector">The selector.</param>
        /// <returns>
        ///   <c>true</c> if the specified selector should be printed; otherwise, <c>false</c>.
        /// </returns>
        private static bool ShouldPrintDiagnosis(DiagnosesSelector selector)
        {
            // Selectors that are not placed in a Part print whenever a diagnosis is selected;
            // inside a Part they print only while the part is visible.
            return selector.SelectedDiagnosis != null && selector.PrintIt &&
                   (!(selector.Parent is Part) || ((Part)selector.Parent).Visible);
        }

        /// <summary>
        /// Callback for <see cref="GenericComponentManager{T}.OnComponentRegistered"/>.
		/// </summary>
		/// <param name="component">The component that was registered.</param>
        protected override void OnComponentRegistered(DiagnosesSelector component)
		{
			// Registration and removal link and unlink the selector with this part manager.
			component.Manager = this;;
		}

		/// <summary>
		/// Callback for <see cref="GenericComponentManager{T}.OnComponentUnregistered"/>.
		/// </summary>
		/// <param name="component">The component that was unregistered.</param>
        protected override void OnComponentUnregistered(DiagnosesSelector component)
		{
			component.Manager = null;
		}

		private static string CreateDiagnosisTextForPrinting(Diagnosis diagnosis, bool delimiter, bool showDiagnosisTexte)
		{
			// Order: code, sureness, side, optional text, then comma. For example, code plus
			// sureness plus a delimiter gives "X G,".
			StringBuilder builder = new StringBuilder(diagnosis.IcdCode);
			if (!String.IsNullOrEmpty(diagnosis.DiagnosisSureness))
				builder.Append(" ").Append(diagnosis.DiagnosisSureness);

			if (!String.IsNullOrEmpty(diagnosis.SideLocalization))
				builder.Append(" ").Append(diagnosis.SideLocalization);

			if (showDiagnosisTexte && !String.IsNullOrEmpty(diagnosis.DiagnosisText))
				builder.Append(" ").Append(diagnosis.DiagnosisText);

            if (delimiter)
				builder.Append(",");

			return builder.ToString();
		}

		/// <summary>
		/// Returns the selected diagnoses of all managed selectors.
		/// </summary>
		/// <returns>The selected diagnoses.</returns>
		public ICollection<Diagnosis> GetGlobalSelection()
		{
			var selection = new List<Diagnosis>();

			foreach (DiagnosesSelector selector in Components)
			{
				Diagnosis diagnosis = selector.SelectedDiagnosis;
				if (diagnosis != null)
					selection.Add(diagnosis);
			}

			return selection;
		}

		/// <summary>
		/// Writes the selected diagnoses of the managed selectors to the data share context.
		/// </summary>
		public override void EndInit()
		{
			foreach (DiagnosesSelector selector in Components)
			{
				// Empty diagnoses are skipped, so their ids keep whatever entry the context
				// already held.
				if (!Diagnosis.IsEmptyDiagnosis(selector.SelectedDiagnosis))
					DataShareContext.SetData(selector.Id, selector.SelectedDiagnosis.IcdCode);
			}
		}
    }
}
