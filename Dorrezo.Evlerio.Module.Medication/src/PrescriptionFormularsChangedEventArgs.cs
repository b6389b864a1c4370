/*
 * Carries an array of prescription formulars with a change event. The getter never returns null.
 */
using System;

namespace Dorrezo.Evlerio.Module.Medication
{
	#region PrescriptionFormularsChangedEventArgs

	internal class PrescriptionFormularsChangedEventArgs: EventArgs
	{
		#region public properties
		public Dorrezo.Evlerio.Client.Services.Medication.PrescriptionFormular[] PrescriptionFormulars
		{
			get
			{
                // A field that is null, either never set or set to null, becomes an empty array on
                // the first read, so handlers can loop over the result without checking for null.
                if (_PrescriptionFormulars == null)
                {
                    _PrescriptionFormulars = new Dorrezo.Evlerio.Client.Services.Medication.PrescriptionFormular[0];
                }
                return _PrescriptionFormulars;
			}
			set { _PrescriptionFormulars = value; }
		}
		#endregion

		public PrescriptionFormularsChangedEventArgs()
		{
		}
		
		#region private member
		private Dorrezo.Evlerio.Client.Services.Medication.PrescriptionFormular[] _PrescriptionFormulars;
		#endregion
	}
	#endregion

}
