/*
 * Gives scripts a string-keyed API over form elements. Each method resolves an id through
 * IComponentQueryable, then reads or changes enablement, visibility, tooltips, text, check state,
 * dates, diagnoses, list items or validation notifications. Lookups never yield null: an empty or
 * unknown id gives a MissingFormElement, so setters then change nothing visible and getters return
 * its defaults. Type-specific methods test the element's runtime type; on a mismatch they ignore
 * the call or return empty, false or null. As a MarshalByRefObject, when it is passed to code in
 * another app domain it travels as a proxy, so every call runs in this domain.
 */
using System;
using System.Globalization;
using Dorrezo.Common.Validation;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Foundation;


namespace Dorrezo.Fxr.Extensibility.Scripting
{
    public class LocalScriptFacade : MarshalByRefObject, ILocalScriptFacade
    {
        /// <summary>
        /// Source of all element lookups by id; every public method resolves its target through
        /// FindFormElement.
        /// </summary>
        private readonly IComponentQueryable _QueryFacade;
      
        public LocalScriptFacade( IComponentQueryable queryFacade )
        {
            _QueryFacade = queryFacade;
        }

        /// <summary>
        /// For an unknown or empty id the change lands on a throwaway MissingFormElement, so
        /// nothing visible happens and no error is raised. The same holds for the other plain
        /// setters here.
        /// </summary>
        public void EnableFormElement(string idOfElement)
        {
            FindFormElement(idOfElement).Enabled = true;
        }

        public void DisableFormElement(string nameOfElement)
        {
            FindFormElement(nameOfElement).Enabled = false;
        }

        /// <summary>
        /// Returns false for unknown ids because MissingFormElement starts disabled.
        /// IsFormElementVisible behaves the same way, since that element also starts invisible.
        /// </summary>
        public bool IsFormElementEnabled(string nameOfElement)
        {
            return FindFormElement(nameOfElement).Enabled;
        }

        public void SetFormElementTooltip(string nameOfElement, string tooltip)
        {
            FindFormElement(nameOfElement).Tooltip = tooltip;
        }

        public string GetFormElementTooltip(string nameOfElement)
        {
            return FindFormElement(nameOfElement).Tooltip;
        }

        public void SetFormElementVisible(string nameOfElement)
        {
            FindFormElement(nameOfElement).Visible = true;
        }

        public void SetFormElementInvisible(string nameOfElement)
        {
            FindFormElement(nameOfElement).Visible = false;
        }

        public bool IsFormElementVisible(string nameOfElement)
        {
            return FindFormElement(nameOfElement).Visible;
        }

        /// <summary>
        /// Only elements typed as StatefulFormElement&lt;Medication&gt; are read, through the
        /// MedicationSelector cast. The result is the medication's ToString text, or empty when
        /// nothing is chosen or the element has another type.
        /// </summary>
        public string GetPrescription( string nameOfPrescriptionSelector )
        {
            FormElement element = FindFormElement( nameOfPrescriptionSelector );

            if(element is StatefulFormElement<Medication>)
            {
                var medicationSelector = element as MedicationSelector;
                
                return medicationSelector.HasMedication ? medicationSelector.Medication.ToString() : string.Empty;
            }

            return string.Empty;
        }

        /// <summary>
        /// Elements whose state is not a string, such as checkboxes, are left unchanged and no
        /// error is raised.
        /// </summary>
        public void SetText( string nameOfTextboxOrLabel, string text )
        {
            FormElement element = FindFormElement( nameOfTextboxOrLabel );

            if(element is StatefulFormElement<string>)
            {
                (((StatefulFormElement<string>)element)).State = text;
            }
        }

        /// <summary>
        /// Returns the element's string state as stored. Unknown ids and non-string elements give
        /// an empty string.
        /// </summary>
        public string GetText( string nameOfTextboxOrLabel )
        {
            FormElement element = FindFormElement( nameOfTextboxOrLabel );

            if(element is StatefulFormElement<string>)
            {
                return (((StatefulFormElement<string>)element)).State;
            }

            return string.Empty;
        }

        /// <summary>
        /// Yields the ICD code of the selection, whereas GetSelectedDiagnosis yields its display
        /// text. Both need a DiagnosesSelector, but this method returns empty when nothing matches
        /// while GetSelectedDiagnosis returns null.
        /// </summary>
        public string GetDiagnosis( string nameOfDiagnosisSelector )
        {
            FormElement element = FindFormElement( nameOfDiagnosisSelector );

            if(element is StatefulFormElement<Diagnosis>)
            {
                var icdEditBox = element as DiagnosesSelector;                
                if (icdEditBox != null && icdEditBox.HasSelectedDiagnosis)
                    return icdEditBox.SelectedDiagnosis.IcdCode;
            }

            return string.Empty;
        }
        
        public bool HasSelectedDiagnosis(string nameOfDiagnosisSelector)
        {
            FormElement element = FindFormElement(nameOfDiagnosisSelector);

            if (element is StatefulFormElement<Diagnosis>)
            {
                var diagnosesSelector = element as DiagnosesSelector;
                if (diagnosesSelector != null)
                    return diagnosesSelector.HasSelectedDiagnosis;
            }
            return false;
        }

        /// <summary>
        /// Writes null only when a diagnosis is selected, so clearing an empty selector never
        /// assigns the property.
        /// </summary>
        public void ClearSelectedDiagnosis(string nameOfDiagnosisSelector)
        {
            FormElement element = FindFormElement(nameOfDiagnosisSelector);

            if (element is StatefulFormElement<Diagnosis>)
            {
                var diagnosesSelector = element as DiagnosesSelector;
                if (diagnosesSelector != null && diagnosesSelector.HasSelectedDiagnosis)
                    diagnosesSelector.SelectedDiagnosis = null;
            }
        }

        public string GetSelectedDiagnosis( string nameOfDiagnosisSelector )
        {
            FormElement element = FindFormElement( nameOfDiagnosisSelector );

            if ( element is StatefulFormElement<Diagnosis> )
            {
                var icdEditBox = element as DiagnosesSelector;
                if (icdEditBox != null && icdEditBox.HasSelectedDiagnosis)
                    return icdEditBox.SelectedDiagnosis.Display;
            }
            return null;
        }

        /// <summary>
        /// Scans Items in order and selects the first item whose Display equals dia under a
        /// case-sensitive ordinal comparison. If nothing matches, the current selection stays; for
        /// example, "Flu" does not match an item displayed as "flu".
        /// </summary>
        public void SetSelectedDiagnosis( string nameOfDiagnosisSelector, string dia )
        {
            FormElement element = FindFormElement( nameOfDiagnosisSelector );

            if ( element is StatefulFormElement<Diagnosis> )
            {
                var icdEditBox = element as DiagnosesSelector;
                if ( icdEditBox != null )
                {
                    foreach ( Diagnosis item in icdEditBox.Items )
                    {
                        if ( item.Display.Equals( dia ) )
                        {
                            icdEditBox.SelectedDiagnosis = item;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The parse runs before the assignment. A date that does not fit format throws
        /// FormatException and leaves the picker unchanged.
        /// </summary>
        public void SetDate( string nameOfDateTimePicker, string date, string format )
        {
            FormElement element = FindFormElement( nameOfDateTimePicker );

            if (element is DateTimePicker)
            {
                var dateTimePicker = element as DateTimePicker;
                dateTimePicker.SelectedDate = ParseDate( date, format );
            }
        }

        /// <summary>
        /// A null or empty date clears the picker's selection, because ParseDate returns null for
        /// it. Any other text is parsed loosely with the current culture.
        /// </summary>
        public void SetDate( string nameOfDateTimePicker, string date )
        {
            FormElement element = FindFormElement( nameOfDateTimePicker );

            if ( element is DateTimePicker )
            {
                var dateTimePicker = element as DateTimePicker;
                dateTimePicker.SelectedDate = ParseDate( date );
            }
        }

        /// <summary>
        /// Drops the time part before formatting. Returns empty when the element is not a
        /// DateTimePicker or holds no value.
        /// </summary>
        public string GetDate(string nameOfDateTimePicker, string format)
        {
            FormElement element = FindFormElement(nameOfDateTimePicker);

            return (element is DateTimePicker) ? ((((DateTimePicker)element)).State.HasValue ? ((((DateTimePicker)element)).State.Value.Date).ToString(format) : string.Empty) : string.Empty;
        }

        /// <summary>
        /// ToString with only a culture uses the general "G" pattern, so the output includes a
        /// time, which is always midnight because of .Date.
        /// </summary>
        public string GetDate(string nameOfDateTimePicker)
        {
            FormElement element = FindFormElement(nameOfDateTimePicker);

            return (element is DateTimePicker) ? ((((DateTimePicker)element)).State.HasValue ? ((((DateTimePicker)element)).State.Value.Date).ToString(CultureInfo.CurrentCulture) : string.Empty) : string.Empty;
        }

        /// <summary>
        /// Check and UnCheck set the bool state of any StatefulFormElement&lt;bool&gt;; other
        /// element types ignore the call.
        /// </summary>
        public void Check( string nameOfRadioButtonOrCheckbox )
        {
            FormElement element = FindFormElement( nameOfRadioButtonOrCheckbox );

            if(element is StatefulFormElement<bool>)
            {
                (((StatefulFormElement<bool>)element)).State = true;
            }
        }

        public void UnCheck( string nameOfRadioButtonOrCheckbox )
        {
            FormElement element = FindFormElement( nameOfRadioButtonOrCheckbox );

            if(element is StatefulFormElement<bool>)
            {
                (((StatefulFormElement<bool>)element)).State = false;
            }
        }

        /// <summary>
        /// Returns false both for unknown ids and for non-bool elements, so a false result does not
        /// prove the box exists.
        /// </summary>
        public bool IsChecked( string nameOfRadioButtonOrCheckbox )
        {
            FormElement element = FindFormElement( nameOfRadioButtonOrCheckbox );

            if(element is StatefulFormElement<bool>)
            {
                return (((StatefulFormElement<bool>)element)).State;
            }

            return false;
        }

        /// <summary>
        /// Every list operation below acts only on a CollectionBasedFormElement&lt;string&gt;. Any
        /// other element ignores the call, and getters return empty.
        /// </summary>
        public void Populate( string nameOfListboxOrCombobox, string[] items )
        {
            FormElement element = FindFormElement( nameOfListboxOrCombobox );
            var collection = element as CollectionBasedFormElement<string>;
            if ( collection != null )
            {
                collection.AddRange( items );
            }
        }

        public void RemoveItem( string nameOfListboxOrCombobox, string item )
        {
            FormElement element = FindFormElement( nameOfListboxOrCombobox );
            var collection = element as CollectionBasedFormElement<string>;
            if ( collection != null )
            {
                collection.RemoveItem( item );
            }
        }

        public void ClearItems( string nameOfListboxOrCombobox )
        {
            FormElement element = FindFormElement( nameOfListboxOrCombobox );
            var collection = element as CollectionBasedFormElement<string>;
            if ( collection != null )
            {
                collection.Clear();
            }
        }

        public string GetSelectedItem( string nameOfListboxOrCombobox )
        {
            FormElement element = FindFormElement( nameOfListboxOrCombobox );
            var collection = element as CollectionBasedFormElement<string>;
            // Returns empty both when nothing is selected and when the element is not a list, so
            // callers cannot tell these cases apart.
            return collection != null && collection.SelectedItem != null ? collection.SelectedItem : string.Empty;
        }

		public void SetEditable(string nameOfListboxOrCombobox, bool editable)
		{
			FormElement element = FindFormElement(nameOfListboxOrCombobox);
			var collection = element as CollectionBasedFormElement<string>;
			if ( collection != null )
			{
				collection.IsEditable = editable;
			}
		}

        /// <summary>
        /// Presence is checked on SelectedItem, but the returned text is SelectedDisplayValue.
        /// Elements that are not a GridComboBox give empty.
        /// </summary>
        public string GetSelectedMatrixItem( string nameOfGridCombobox )
        {
            FormElement element = FindFormElement( nameOfGridCombobox );
            var gridComboBox = element as GridComboBox;
            return gridComboBox != null && gridComboBox.SelectedItem != null ? gridComboBox.SelectedDisplayValue : string.Empty;
        }

        public void SetSelectedItem( string nameOfListboxOrCombobox, string selectedItem )
        {
            FormElement element = FindFormElement( nameOfListboxOrCombobox );
            var collection = element as CollectionBasedFormElement<string>;
            if ( collection != null )
            {
                collection.SelectedItem = selectedItem;
            }
        }

        public void ClearMatrix( string nameOfGridCombobox )
        {
            FormElement element = FindFormElement( nameOfGridCombobox );
            var gridComboBox = element as GridComboBox;
            if ( gridComboBox != null )
            {
                gridComboBox.Clear();
            }
        }

        /// <summary>
        /// The jagged array is passed unchanged to GridComboBox.AddRange; other elements ignore the
        /// call.
        /// </summary>
        public void PopulateMatrix( string comboBoxName, string[][] matrix )
        {
            FormElement element = FindFormElement( comboBoxName );
            var gridComboBox = element as GridComboBox;
            if ( gridComboBox != null )
            {
                gridComboBox.AddRange( matrix );
            }
        }

        /// <summary>
        /// True only for non-empty text that parses as none of float, bool or int under the current
        /// culture. For example, "abc" gives true, "true" and "12" give false, and "1e5" gives
        /// false because NumberStyles.Float accepts an exponent.
        /// </summary>
        public bool IsString(string aString )
        {
            return !IsNullOrEmptyString(aString) && !IsFloat(aString) && !IsBoolean(aString) && !IsInteger(aString);
        }

        public bool IsBoolean( string aString )
        {
            if(IsNullOrEmptyString( aString )) return false;

            bool outcome;
            // bool.TryParse ignores case and surrounding whitespace, so "TRUE" and " false " both
            // count, while "1" and "yes" do not.
            return bool.TryParse( aString, out outcome );
        }

        public bool IsInteger( string aString )
        {
            if(IsNullOrEmptyString( aString )) return false;

            int outcome;
            // NumberStyles.Integer allows only surrounding whitespace and a leading sign. So "-42"
            // passes, while "1.0", "1,000" and values beyond the int range fail.
            return int.TryParse( aString, System.Globalization.NumberStyles.Integer, CultureInfo.CurrentCulture, out outcome );
        }

        public bool IsFloat( string aString )
        {
            if(IsNullOrEmptyString( aString )) return false;

            float outcome;

            return float.TryParse( aString, System.Globalization.NumberStyles.Float, CultureInfo.CurrentCulture, out outcome );
        }

        public bool IsNullOrEmptyString( string aString )
        {
            return string.IsNullOrEmpty( aString );
        }

        /// <summary>
        /// Unknown ids call ActivateVerifier on a fresh MissingFormElement, so the rule change has
        /// no visible target; DeactivateRule behaves the same way.
        /// </summary>
        public void ActivateRule( string nameOfElement )
        {
            FormElement element = FindFormElement( nameOfElement );
            element.ActivateVerifier();
        }

        public void DeactivateRule( string nameOfElement )
        {
            FormElement element = FindFormElement( nameOfElement );
            element.DeactivateVerifier();
        }

        /// <summary>
        /// The alias defaults to the id itself.
        /// </summary>
        public void SetErrorMessage( string id, string message )
        {
            SetErrorMessage( id, message, id );
        }

        /// <summary>
        /// For unknown ids the notification is attached to a throwaway MissingFormElement and is
        /// lost.
        /// </summary>
        public void SetErrorMessage( string id, string message, string alias )
        {
            FormElement element = FindFormElement( id );
            if(element != null)
            {
                element.AddError( new Notification( id, alias, message, NotificationType.Error ) );
            }
        }

        /// <summary>
        /// Answers from the element's notifications in general, not from a particular message set
        /// here.
        /// </summary>
        public bool HasErrorMessage( string id )
        {
            FormElement element = FindFormElement( id );
            return element != null && element.HasNotifications;
        }
        
        public void ClearErrorMessage( string id )
        {
            FormElement element = FindFormElement( id );
            if(element != null)
            {
                element.ClearAllNotifications();
            }
        }

        public void Synchronize(string jobId)
        {
            
        }

        public void ClearState( string nameOfElement )
        {
            FormElement element = FindFormElement( nameOfElement );
            element.ClearState();
        }

        public void ClearAndDisable( string nameOfElement )
        {
            FormElement element = FindFormElement(nameOfElement);
            element.ClearState();
            element.Enabled = false;
        }

        public void SetConfigParameter(string key, object value)
        {
            
        }

        public void OpenResource(string resourceKey)
        {
            
        }

        /// <summary>
        /// Never returns null. An empty id skips the lookup entirely, and a lookup that finds no
        /// FormElement yields a new MissingFormElement, so callers can use the result directly.
        /// </summary>
        private FormElement FindFormElement( string idOfElement )
        {
            if(string.IsNullOrEmpty( idOfElement ))
            {
                return new MissingFormElement();
            }
            return _QueryFacade.FindByIdAndCast<FormElement>( idOfElement ) ?? new MissingFormElement();
        }

        /// <summary>
        /// Requires an exact match to format in the current culture with DateTimeStyles.None, so
        /// stray leading or trailing whitespace fails. For example, format "dd.MM.yyyy" rejects a
        /// value written with slashes.
        /// </summary>
        private static DateTime ParseDate( string date, string format )
        {
            DateTime output;
        if ( DateTime.TryParseExact ( date, format, CultureInfo.CurrentCulture, DateTimeStyles.None, out output ) )
        {
            return output;
        }

        // A normal FormatException won't cut it as it doesn't return the date string or the format
        throw new FormatException ( string.Format ( CultureInfo.InvariantCulture, SR.CannotConvertDateWithFormat, date, format ) );
    }

        /// <summary>
        /// Null or empty text yields null instead of an exception. Other text goes through the
        /// current culture's flexible parsing, and a failure throws FormatException carrying the
        /// rejected string.
        /// </summary>
        private static DateTime? ParseDate( string date )
        {
            if(string.IsNullOrEmpty( date )) return null;

            DateTime output;
            if ( DateTime.TryParse ( date, CultureInfo.CurrentCulture, DateTimeStyles.None, out output ) )
            {
                return output;
            }

            // A normal FormatException won't cut it as it doesn't return the date string or the format
            throw new FormatException ( string.Format ( CultureInfo.InvariantCulture, SR.CannotConvertDate, date ) );
        }
    }
}
