/*
 * Coordinates the medication selectors of one form part: it places incoming medications into them,
 * stores their contents as '|'-separated strings in a DataContext and parses them back, and
 * adjusts their layout when printing. Adding goes through TryToAddMedication, which first merges
 * into a selector already holding the same medication and otherwise fills the first selector whose
 * mode accepts it; CanApplyMedication makes the same decision without changing anything.
 * OnWriteState stores each visible selector that has a medication under the selector's Id and
 * removes the key for every other selector. OnReadState parses stored strings back and also
 * accepts shorter layouts and ';'-separated text. Registering a selector sets this manager as its
 * Manager, and unregistering clears it.
 */
using Dorrezo.Common;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Foundation;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

// ReSharper disable CheckNamespace
namespace Dorrezo.Fxr.Elements
// ReSharper restore CheckNamespace
{
    /// <summary>
    /// Every search below walks Components from index 0, so the first selector that qualifies wins.
    /// </summary>
    public class PartMedicationSelectorManager : GenericComponentManager<MedicationSelector>
    {
        private readonly Part _AssociatedPart;
        /// <summary>
        /// Printed into a visible selector that neither prints its own medication nor has a string
        /// left over from an earlier printed selector.
        /// </summary>
        private const string _NoMedicationPrintString = "---------------------------------------";

        /// <summary>
        /// The part is needed later: ManagesComponentsOnPage reads its Parent and PartId reads its
        /// Id without further checks.
        /// </summary>
        public PartMedicationSelectorManager([NotNull("Precondition: associatedPart")] Part associatedPart)
        {
            Guard.ArgumentNotNull(associatedPart, "associatedPart");

            _AssociatedPart = associatedPart;
        }

        /// <summary>
        /// True only when the part's parent is a Page whose 1-based Number equals page; a part
        /// whose parent is not a Page never matches. Page.Number is -1 when that page has no
        /// Document parent.
        /// </summary>
        public bool ManagesComponentsOnPage(int page)
        {
            bool result = false;
            Page spuckal = _AssociatedPart.Parent as Page;
            if (null != spuckal)
            {
                result = spuckal.Number == page;
            }
            return result;
        }

        public string PartId
        {
            get
            {
                return _AssociatedPart.Id;
            }
        }

        /// <summary>
        /// Prints nothing unless at least one selector holds a non-null medication that is not
        /// Medication.Empty. With exactly three components, it first reshapes the printable ones to
        /// share the vertical span of all three. It then prints every visible selector and finally
        /// restores the geometry of a selector that was stretched.
        /// </summary>
        protected override void OnPrinting(Graphics gfx, PrintSettings settings)
        {
            int count = Components.Count;
            MedicationSelector stretchedSelector = null;
            Point stretchedLocation = Point.Empty;
            Size stretchedSize = Size.Empty;
            if (!OneSelectorHasValidMedication())
            {
                return;
            }
            // Only a group of exactly three selectors is reshaped; any other count prints at the
            // stored positions.
            if (count == 3)
            {
                // minimum starts high so the first Y read replaces it. Each component contributes
                // PrintLocation and PrintSize when CustomizedPrinting is set, otherwise Location
                // and Size.
                int minimum = 999999;
                int maximum = 0;
                int resultingHeight = 0;
                int heightOfOne = 0;
                List<MedicationSelector> selectors = new List<MedicationSelector>();
                // selectors collects, in index order, the visible components that
                // ShouldPrintElement accepts, while every component, printable or not, feeds the
                // span.
                for (int i = 0; i < count; i++)
                {
                    if (Components[i].Visible)
                    {
                        if (ShouldPrintElement(Components[i]))
                        {
                            if (null != Components[i])
                            {
                                selectors.Add(Components[i]);
                            }
                        }
                    }
                    if (null != Components[i])
                    {
                        if (Components[i].CustomizedPrinting)
                        {
                            if (minimum > Components[i].PrintLocation.Y)
                            {
                                minimum = Components[i].PrintLocation.Y;
                            }
                            if (maximum < Components[i].PrintLocation.Y)
                            {
                                maximum = Components[i].PrintLocation.Y;
                            }
                            // heightOfOne ends up as the height of the last component in the loop,
                            // not necessarily of the lowest one.
                            heightOfOne = Components[i].PrintSize.Height;
                        }
                        else
                        {
                            if (minimum > Components[i].Location.Y)
                            {
                                minimum = Components[i].Location.Y;
                            }
                            if (maximum < Components[i].Location.Y)
                            {
                                maximum = Components[i].Location.Y;
                            }
                            heightOfOne = Components[i].Size.Height;
                        }
                    }

                }
                // Span from the top of the highest component to the bottom edge computed with
                // heightOfOne: for Y values 100, 130 and 160 with height 25 it is 160 + 25 - 100 =
                // 85.
                resultingHeight = (maximum) + heightOfOne - minimum;
                if (selectors.Count > 0)
                {
                    switch (selectors.Count)
                    {
                        // A single printable selector is moved to the top and given the whole span
                        // (Y 100, height 85 in the example). Its original location and size are
                        // saved first so they can be put back after printing.
                        case 1:
                            stretchedSelector = selectors[0];
                            if (selectors[0].CustomizedPrinting)
                            {
                                stretchedLocation = selectors[0].PrintLocation;
                                stretchedSize = selectors[0].PrintSize;
                                selectors[0].PrintLocation = new Point(selectors[0].PrintLocation.X, minimum);
                                selectors[0].PrintSize = new Size(selectors[0].PrintSize.Width, resultingHeight);
                            }
                            else
                            {
                                stretchedLocation = selectors[0].Location;
                                stretchedSize = selectors[0].Size;
                                selectors[0].Location = new Point(selectors[0].Location.X, minimum);
                                selectors[0].Size = new Size(selectors[0].Size.Width, resultingHeight);
                            }
                            break;
                        // Two printable selectors split the span. With 85, the first keeps its
                        // position and gets height 85 / 2 - 2 = 40; the second moves to 100 + 42 =
                        // 142 with height 40, leaving a small gap between them.
                        case 2:
                            if (selectors[0].CustomizedPrinting)
                            {
                                // Spans of 4 or less are left alone, since halving and subtracting
                                // 2 would give a height of zero.
                                if (resultingHeight > 4)
                                {
                                    selectors[0].PrintSize = new Size(selectors[0].PrintSize.Width, (resultingHeight / 2) - 2);
                                    selectors[1].PrintLocation = new Point(selectors[1].PrintLocation.X, minimum + (resultingHeight / 2));
                                    selectors[1].PrintSize = new Size(selectors[1].PrintSize.Width, (resultingHeight / 2) - 2);
                                }
                            }
                            else
                            {
                                if (resultingHeight > 4)
                                {
                                    selectors[0].Size = new Size(selectors[0].Size.Width, (resultingHeight / 2) - 2);
                                    selectors[1].Location = new Point(selectors[1].Location.X, minimum + (resultingHeight / 2));
                                    selectors[1].Size = new Size(selectors[1].Size.Width, (resultingHeight / 2) - 2);
                                }
                            }
                            break;
                    }
                }
            }
            int countSelectorsWithValidMedication = CountSelectorsWithValidMedication();
            // Carries the strings returned by the most recent PrintMedication call on to the
            // following selectors; it starts null.
            List<string> medicationDescriptions = null;
            for (int i = 0; i < count; i++)
            {
                if (Components[i].Visible)
                {
                    // A regular-style copy of each visible selector's font is created and disposed
                    // within this block.
                    using (Font regularFont = new Font(Components[i].Font, FontStyle.Regular))
                    {
                        if (ShouldPrintElement(Components[i]))
                        {
                            // The list returned here replaces any strings still left from an
                            // earlier printed selector.
                            medicationDescriptions = PrintingHelper.PrintMedication(Components[i].Medication, Components[i].DisplayType, gfx, regularFont, PrintingHelper.DetermineTargetRectangle(Components[i], settings));
                        }
                        else
                        {
                            // A visible selector with nothing of its own to print shows the next
                            // leftover string and removes it, so each string is printed once. When
                            // no strings are left, it prints the dash line instead.
                            if (!medicationDescriptions.IsNullOrEmpty())
                            {
                                PrintingHelper.PrintText(medicationDescriptions[0], gfx, regularFont, PrintingHelper.DetermineTargetRectangle(Components[i], settings));
                                medicationDescriptions.RemoveAt(0);
                            }
                            else
                            {
                                PrintingHelper.PrintText(_NoMedicationPrintString, gfx, regularFont, PrintingHelper.DetermineTargetRectangle(Components[i], settings));
                            }
                        }
                    }
                }
            }
            // Puts back the geometry saved for a single stretched selector, so the stretching
            // applies only to this print pass.
            if (null != stretchedSelector)
            {
                if (stretchedSelector.CustomizedPrinting)
                {
                    stretchedSelector.PrintLocation = stretchedLocation;
                    stretchedSelector.PrintSize = stretchedSize;
                }
                else
                {
                    stretchedSelector.Location = stretchedLocation;
                    stretchedSelector.Size = stretchedSize;
                }
            }
        }

        /// <summary>
        /// True when at least one selector holds a medication that is non-null and not equal to
        /// Medication.Empty.
        /// </summary>
        private bool OneSelectorHasValidMedication()
        {
            int result = CountSelectorsWithValidMedication();
            return result > 0;
        }

        private int CountSelectorsWithValidMedication()
        {
            int result = 0;

            foreach (MedicationSelector selector in this)
            {
                if (null != selector.Medication && !selector.Medication.Equals(Medication.Empty))
                {
                    ++result;
                }
            }
            return result;
        }

        /// <summary>
        /// A selector prints its own medication only when it exists, has PrintIt set and reports
        /// HasMedication.
        /// </summary>
        private static bool ShouldPrintElement(MedicationSelector selector)
        {
            return selector.IsNotNull() && selector.PrintIt && selector.HasMedication;
        }

        /// <summary>
        /// Gives each registered selector a back reference to this manager.
        /// </summary>
        protected override void OnComponentRegistered(MedicationSelector component)
        {
            component.Manager = this;
        }

        protected override void OnComponentUnregistered(MedicationSelector component)
        {
            component.Manager = null;
        }

        /// <summary>
        /// Merging comes first, so a medication matching one already shown only raises that
        /// selector's count. It is placed into an empty selector only when no merge is possible.
        /// Returns false when neither step succeeds.
        /// </summary>
        internal bool TryToAddMedication(Medication medication)
        {
            return TryToAddMedicationToExistingOne(medication)
                   || TryToAddMedicationToNextEmtySelector(medication);
        }

        /// <summary>
        /// Targets a selector whose Id equals selectorID, ignoring case; a null or empty id returns
        /// false at once. A matching selector is used when it has no medication or already holds
        /// the same one; otherwise the search continues.
        /// </summary>
        internal bool TryToAddToSpecificSelector(Medication medication, string selectorID)
        {
            if (string.IsNullOrEmpty(selectorID)) return false;
            foreach (MedicationSelector selector in Components)
            {
                if (string.Compare(selector.Id, selectorID, true) == 0)
                {
                    Medication existingMedication = selector.Medication;
                    if (null == existingMedication || CanApplyMedicationToExisting(selector, medication))
                    {
                        // The selector receives a clone rather than the passed instance.
                        Medication clonedMedication = medication.Clone() as Medication;
                        // For auxiliary, DiGA and medicament selectors the existing count is
                        // added, so existing 3 plus new 2 gives 5. For any other selector type,
                        // the previous medication is replaced and the selector takes the new
                        // medication's type.
                        if (MedicationType.Auxiliary == selector.SelectorType
                            || MedicationType.DiGA == selector.SelectorType
                            || MedicationType.Medicament == selector.SelectorType)
                        {
                            clonedMedication.Count += existingMedication != null ? existingMedication.Count : 0;
                        }
                        else
                        {
                            if (selector.SelectorType != medication.Type) selector.SelectorType = medication.Type;
                        }
                        selector.Medication = clonedMedication;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Uses the first selector already holding a medication with the same Pcn and DisplayText;
        /// the stored clone's count is the sum of both counts.
        /// </summary>
        private bool TryToAddMedicationToExistingOne(Medication medication)
        {
            foreach (MedicationSelector selector in Components)
            {
                Medication existingMedication = selector.Medication;
                if (CanApplyMedicationToExisting(selector, medication))
                {
                    Medication clonedMedication = medication.Clone() as Medication;
                    clonedMedication.Count += existingMedication != null ? existingMedication.Count : 0;
                    selector.Medication = clonedMedication;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// An auxiliary without a valid PCN that has a category, or is auxiliary free text, is
        /// first offered to selectors whose Id contains "auxiliaries", when any exist. If none of
        /// those accepts it, every selector is tried in order. Here the passed instance itself is
        /// stored, not a clone.
        /// </summary>
        private bool TryToAddMedicationToNextEmtySelector(Medication medication)
        {
            bool auxHasCat = false;
            if (medication.IsAuxilliary && !medication.HasValidPcn && (!string.IsNullOrEmpty(medication.Category) || medication.Type == MedicationType.AuxiliaryFreetext))
            {
                if (Components.FindFirst(p => p.Id.Contains("auxiliaries")) != null)
                {
                    auxHasCat = true;
                }
            }
            if (auxHasCat)
            {
                foreach (MedicationSelector selector in Components.FindAll(p => p.Id.Contains("auxiliaries")))
                {
                    if (CanApplyMedicationToEmptySelector(selector, medication))
                    {
                        selector.Medication = medication;
                        return true;
                    }
                }

            }

            foreach (MedicationSelector selector in Components)
            {
                if (CanApplyMedicationToEmptySelector(selector, medication))
                {
                    selector.Medication = medication;
                    return true;
                }
            }


            return false;
        }

        /// <summary>
        /// Makes the same decision as TryToAddMedication without changing any selector.
        /// </summary>
        internal bool CanApplyMedication(Medication medication)
        {
            return CanAddMedicationToExistingOne(medication)
                   || CanAddMedicationToNextEmtySelector(medication);
        }

        /// <summary>
        /// Mirrors TryToAddMedicationToNextEmtySelector without assigning anything. Because the
        /// final loop covers every selector, the "auxiliaries" loop only changes the order of the
        /// checks, not the result.
        /// </summary>
        private bool CanAddMedicationToNextEmtySelector(Medication medication)
        {
            bool auxHasCat = false;
            if (medication.IsAuxilliary && !medication.HasValidPcn && !string.IsNullOrEmpty(medication.Category))
            {
                if (Components.FindFirst(p => p.Id.Contains("auxiliaries")) != null)
                {
                    auxHasCat = true;
                }
            }

            if (auxHasCat)
            {
                foreach (MedicationSelector selector in Components.FindAll(p => p.Id.Contains("auxiliaries")))
                {
                    if (CanApplyMedicationToEmptySelector(selector, medication))
                    {
                        return true;
                    }
                }

            }
            foreach (MedicationSelector selector in Components)
            {
                if (CanApplyMedicationToEmptySelector(selector, medication))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Looks only at selectors of one family: auxiliary or auxiliary free-text mode when the
        /// medication is auxiliary and an "auxiliaries" selector exists, otherwise medication or
        /// medication free-text mode. Within that family, it also returns true for a selector
        /// without a medication whose Medication is null or has blank display text.
        /// </summary>
        private bool CanAddMedicationToExistingOne(Medication medication)
        {
            bool auxHasCat = false;

            if (medication.IsAuxilliary)
            {
                if (Components.FindFirst(p => p.Id.Contains("auxiliaries")) != null)
                {
                    auxHasCat = true;
                }
            }

            foreach (MedicationSelector selector in Components)
            {
                if ((auxHasCat && ( selector.IsInAuxiliariesMode() || selector.IsInAuxiliariesFreetextMode()))
                    || ((!auxHasCat) && (selector.IsInMedicationMode() || selector.IsInMedicationFreetextMode())))
                {
                    if (CanApplyMedicationToExisting(selector, medication)
                        || (!selector.HasMedication && (selector.Medication is null || string.IsNullOrEmpty(selector.Medication.DisplayText.Trim()))))
                    {
                        return true;
                    }

                }
            }
            return false;
        }

        /// <summary>
        /// Checks the selector's modes in order: auxiliaries, medication, medication free text,
        /// then auxiliaries free text. A medication type that a mode doesn't handle falls through
        /// to the next mode, and false results when none matches. An Auxiliary in auxiliaries mode,
        /// or a Medicament in medication mode, is accepted outright unless the selector is visible,
        /// enabled and holds a medication; in that case the held medication must lack a category or
        /// a valid PCN respectively.
        /// </summary>
        private static bool CanApplyMedicationToEmptySelector(MedicationSelector selector, Medication medication)
        {
            if (selector.IsInAuxiliariesMode())
            {
                if (medication.Type == MedicationType.None || medication.Type == MedicationType.Text)
                {
                    return (selector.Visible && selector.Enabled);
                }
                else
                {
                    if (medication.Type == MedicationType.Auxiliary)
                    {
                        return (selector.Visible && selector.Enabled && selector.HasMedication) ? !selector.Medication.HasCategory : true;
                    }
                }
            }
            if (selector.IsInMedicationMode())
            {
                if (medication.Type == MedicationType.Auxiliary || medication.Type == MedicationType.AuxiliaryFreetext)
                {
                    return (selector.Visible && selector.Enabled);
                }
                else
                {
                    if (medication.Type == MedicationType.Medicament)
                    {
                        return (selector.Visible && selector.Enabled && selector.HasMedication && selector.HasMedication) ? !selector.Medication.HasValidPcn : true;
                    }
                }
            }

            // Medication free-text mode always decides here: auxiliary types need a visible,
            // enabled selector, and any other type also needs the selector to be without a
            // medication.
            if (selector.IsInMedicationFreetextMode())
            {
                if (medication.Type == MedicationType.Auxiliary || medication.Type == MedicationType.AuxiliaryFreetext)
                {
                    return (selector.Visible && selector.Enabled);
                }
                else
                    return selector.Visible && selector.Enabled && !selector.HasMedication;
            }
            else
            {
                // In auxiliaries free-text mode, None and Text need a visible, enabled selector;
                // other types need only an enabled selector without a medication.
                if (selector.IsInAuxiliariesFreetextMode())
                {



                    if (medication.Type == MedicationType.None || medication.Type == MedicationType.Text)
                    {
                        return (selector.Visible && selector.Enabled);
                    }
                    else return selector.Enabled && !selector.HasMedication;
                }
            }




            return false;
        }

        /// <summary>
        /// A merge needs a visible, enabled selector holding a medication with the same Pcn and
        /// DisplayText and a count below 10.
        /// </summary>
        private static bool CanApplyMedicationToExisting(MedicationSelector selector, Medication medication)
        {
            if (selector.Medication != null)
                return (selector.Visible
                        && selector.Enabled
                        && selector.HasMedication
                        && medication.Pcn.Equals(selector.Medication.Pcn)
                        && medication.DisplayText.Equals(selector.Medication.DisplayText)
                        && selector.Medication.Count < 10);
            else return false;
        }

        /// <summary>
        /// Parses each selector's stored string into a Medication. hasSelectorAuxiliaryType is
        /// updated only by selectors that had data, using the type read after the medication is
        /// assigned. So with data of auxiliary type for A and none for B and C, both B and C become
        /// AuxiliaryFreetext.
        /// </summary>
        protected override void OnReadState(DataContext dataCtx)
        {
            bool hasSelectorAuxiliaryType = false;
            foreach (MedicationSelector selector in this)
            {
                string value = dataCtx.GetData(selector.Id);

                if (!string.IsNullOrEmpty(value))
                {
                    selector.Medication = CreateMedicationOfReadState(value);
                    hasSelectorAuxiliaryType = HasSelectorAuxiliaryType(selector);
                }
                else if (hasSelectorAuxiliaryType)
                {
                    selector.SelectorType = MedicationType.AuxiliaryFreetext;
                }
            }
        }

        private static bool HasSelectorAuxiliaryType(MedicationSelector selector)
        {
            return selector.SelectorType == MedicationType.Auxiliary
                   || selector.SelectorType == MedicationType.AuxiliaryFreetext;
        }

        /// <summary>
        /// Writes only visible selectors that hold a medication and then aligns the selector's type
        /// with the medication's type; every other selector's key is removed from the context.
        /// </summary>
        protected override void OnWriteState(DataContext dataCtx)
        {
            foreach (MedicationSelector selector in this)
            {
                if (SelectorShouldWriteState(selector))
                {
                    dataCtx.SetData(selector.Id, CreateWriteStateForMedication(selector.Medication));
                    selector.SelectorType = selector.Medication.Type;
                }
                else
                    dataCtx.RemoveData(selector.Id);
            }
        }

        /// <summary>
        /// Builds eight '|'-separated fields: display text, Id for auxiliaries or Pcn otherwise,
        /// count, taking plan, category, type, then "1" or nothing for DosVorhJ and IsBTM. For
        /// display text Tabs, Pcn 123, count 2, type Medicament and nothing else, it yields
        /// Tabs|123|2|||Medicament||. A null medication gives an empty string.
        /// </summary>
        private static string CreateWriteStateForMedication(Medication medication)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            const char _c = '|';
            if (medication != null)
            {
                // Fields are not escaped; reading joins any fields beyond eight back into the
                // display text, so only a '|' in the display text reads back unchanged.
                sb.Append(medication.DisplayText);
                sb.Append(_c);
                sb.Append(medication.IsAuxilliary ? medication.Id : medication.Pcn);
                sb.Append(_c);
                sb.Append(medication.Count);
                sb.Append(_c);
                if (medication.HasTakingPlan)
                {
                    sb.Append(medication.TakingPlan);
                }
                sb.Append(_c);
                if (medication.HasCategory)
                {
                    sb.Append(medication.Category);
                }
                sb.Append(_c);
                sb.Append(medication.Type);
                sb.Append(_c);
                if (medication.DosVorhJ)
                {
                    sb.Append("1");
                }
                sb.Append(_c);
                if (medication.IsBTM)
                {
                    sb.Append("1");
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Returns null for null or empty input. Otherwise it returns a Medication, with default
        /// fields when the field count matches no layout (one or two fields, or more than eight
        /// ';'-separated fields).
        /// </summary>
        private static Medication CreateMedicationOfReadState(string value)
        {
            Medication result = null;
            if (!string.IsNullOrEmpty(value))
            {
                result = new Medication();

                string[] values;

                // Text containing '|' is split on it, and anything else on ';'. More than eight
                // '|' fields are folded back by rejoining all but the last seven into the display
                // text, so A|B|123|2|||Medicament|| becomes eight fields with display text A|B.
                if (value.Contains("|"))
                {
                    values = value.Split('|');
                    if (values.Length > 8)
                    {
                        values = Enumerable.ToArray(new[] { string.Join("|", values, 0, values.Length - 7) }.Concat(values.Skip(values.Length - 7)));
                    }
                }
                else
                {
                    values = value.Split(';');
                }
                if (values.Length > 0)
                {
                    MedicationType type;
                    // Six to eight fields follow the written layout. A type that fails to parse
                    // leaves Type unchanged, and the optional seventh and eighth flags are true
                    // only when they equal "1".
                    if (values.Length == 6 || values.Length == 7 || values.Length == 8)
                    {
                        if (Medication.TryParseMedicationType(values[5], out type))
                        {
                            result.Type = type;
                        }
                        if (result.IsAuxilliary)
                        {
                            result.Id = values[1];
                        }
                        else
                        {
                            result.Pcn = values[1];
                        }

                        result.DisplayText = values[0];
                        // Convert.ToInt32 throws FormatException for a non-numeric count, and the
                        // exception leaves this method.
                        result.Count = Convert.ToInt32(values[2]);
                        result.Category = values[4];
                        result.TakingPlan = values[3];
                        if (values.Length >= 7)
                        {
                            result.DosVorhJ = (values[6] == "1");
                        }
                        if (values.Length == 8)
                        {
                            result.IsBTM = (values[7] == "1");
                        }
                    }
                    // Five fields hold display text, Id or Pcn, count, then plan-or-category and
                    // type. The fourth field becomes the taking plan for auxiliaries and Text
                    // medications, and the category for other types.
                    if (values.Length == 5)
                    {
                        result.DisplayText = values[0];
                        result.Count = Convert.ToInt32(values[2]);
                        if (Medication.TryParseMedicationType(values[4], out type))
                        {
                            result.Type = type;
                        }
                        if (result.IsAuxilliary)
                        {
                            result.Id = values[1];
                            result.TakingPlan = values[3];
                        }
                        else
                        {
                            result.Pcn = values[1];
                            if (result.Type == MedicationType.Text)
                            {
                                result.TakingPlan = values[3];
                            }
                            else
                            {
                                result.Category = values[3];
                            }
                        }
                    }
                    // Four fields hold display text, Id or Pcn, count and type.
                    if (values.Length == 4)
                    {
                        if (Medication.TryParseMedicationType(values[3], out type))
                        {
                            result.Type = type;
                        }
                        if (result.IsAuxilliary)
                        {
                            result.Id = values[1];
                        }
                        else
                        {
                            result.Pcn = values[1];
                        }

                        result.DisplayText = values[0];
                        result.Count = Convert.ToInt32(values[2]);
                    }
                    // Three fields carry no type, so it is inferred. An integer second field, as
                    // in Tabs;123;2, becomes the Pcn of a Medicament; anything else, including a
                    // number too large for Int32, becomes the Id of an Auxiliary.
                    if (values.Length == 3)
                    {
                        result.DisplayText = values[0];
                        result.Count = Convert.ToInt32(values[2]);

                        int ignoreResult;

                        if (!Int32.TryParse(values[1], out ignoreResult))
                        {
                            result.Id = values[1];
                            result.Type = MedicationType.Auxiliary;
                        }
                        else
                        {
                            result.Pcn = values[1];
                            result.Type = MedicationType.Medicament;
                        }
                    }
                }
            }
            return result;
        }

        private static bool SelectorShouldWriteState(MedicationSelector selector)
        {
            return selector.HasMedication && selector.Visible;
        }
    }
}
