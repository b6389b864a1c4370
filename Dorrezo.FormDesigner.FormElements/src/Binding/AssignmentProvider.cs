using System;
using System.Collections.Generic;
using Dorrezo.FormDesigner.Common;

namespace Dorrezo.FormDesigner.FormElements.Binding
{
	/// <summary>Factory for Assignment instances.</summary>
	internal class AssignmentProvider : IAssignmentProvider
	{
		/// <summary>
		/// Factory method that creates and initializes an Assignment instance.
		/// </summary>
		/// <param name="assignedType">
		/// The type of data the assignment is to model.
		/// </param>
		/// <param name="converterName">
		/// The converter name to use. Valid names are:
		/// "BooleanConverter", "DateConverter", "RadioConverter", "CollectionConverter" and "DiagnosesConverter".
		/// An empty name selects the string converter.
		/// </param>
		/// <param name="options">
		/// The converter options.
		/// </param>
		/// <returns>
		/// A new Assignment instance, full initialized.
		/// </returns>
		public Assignment CreateAssignment( Type assignedType, string converterName, IDictionary<string, string> options )
		{
			Guard.ArgumentNotNull( assignedType, "assignedType" );
			Guard.ArgumentNotNull( converterName, "converterName" );
			Guard.ArgumentNotNull( options, "options" );

			ConfigurableTypeConverter converter = null;

			// Null was rejected above, so this branch means an empty string, which selects the
			// string converter.
			if( string.IsNullOrEmpty( converterName ) )
			{
				converter = new ConfigurableStringConverter( options );
			}
			else
			{
				// Matching is exact and case-sensitive; "dateconverter" goes to default.
				switch( converterName )
				{
				case "DateConverter":
					converter = new ConfigurableDateConverter( options );
					break;
				case "BooleanConverter":
					converter = new ConfigurableBooleanConverter( options );
					break;
				case "RadioConverter":
					converter = new ConfigurableRadioConverter( options );
					break;
				case "CollectionConverter":
					converter = new ConfigurableCollectionConverter( options );
					break;
				case "DiagnosesConverter":
					converter = new DiagnosesConverter( options );
					break;
				default:
					// Returns null, rather than throwing, for an unknown name, so callers must
					// handle a missing assignment.
					return null;
				}
			}

			return new Assignment( assignedType, converter );
		}
	}
}
