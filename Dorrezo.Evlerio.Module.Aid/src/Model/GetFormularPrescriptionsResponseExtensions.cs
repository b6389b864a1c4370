using System;
using System.Collections.Generic;
using Dorrezo.Common;
using kp = Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;

namespace Dorrezo.Evlerio.Module.Aid.Model
{
	/// <summary>
	/// Contains extension methods for the response.
	/// </summary>
	internal static class GetFormularPrescriptionsResponseExtensions
	{
		/// <summary>
		/// Converts the response into domain specific prescriptions.
		/// </summary>
		/// <param name="response">The response to be converted.</param>
		internal static AidPrescription[] ConvertToAidPrescriptions( this kp.GetFormularPrescriptionsResponse response )
		{
			// A null response or prescription list gives an empty array, never null, so callers
			// can bind it directly.
			if ( response == null || response.Prescriptions == null )
			{
				return new AidPrescription[ 0 ];
			}

			var result = new List<AidPrescription>();

			foreach ( var item in response.Prescriptions )
			{
				if ( item == null )
				{
					continue;
				}

				var aidPrescription = ConvertToAidPrescription( item );

				if ( aidPrescription != null )
				{
					result.Add( aidPrescription );
				}
			}

			// Sorts newest first by comparing y to x; List.Sort is unstable, so prescriptions with
			// equal dates may come back in any order.
			result.Sort( ( x, y ) => Comparer<DateTime>.Default.Compare( y.CreatedDate, x.CreatedDate ) );

			return result.ToArray();
		}

		/// <summary>
		/// Converts the response into domain specific prescription.
		/// </summary>
		/// <param name="response">The response to be converted.</param>
		internal static AidPrescription ConvertToAidPrescription( this kp.GetFormularPrescriptionResponse response )
		{
			if ( response == null )
			{
				return null;
			}

			return new AidPrescription
			{
				AidIds = GetAidIds( response.Packages ),
				CreatedDate = response.CreatedDate,
				Description = response.Description,
				ID = response.PrescriptionGuid,
			};
		}

		/// <summary>
		/// Gets the package ids associated with aids.
		/// </summary>
		/// <param name="packages">The packages to be filtered.</param>
		/// <returns>Package ids associated with aids.</returns>
		private static SortedList<Guid, int> GetAidIds( this kp.PrescriptionPackage[] packages )
		{
			var result = new SortedList<Guid, int>();

			if ( packages == null )
			{
				return result;
			}

			foreach ( var package in packages )
			{
				if ( package == null )
				{
					continue;
				}

				if ( package.Type != kp.PrescriptionPackageType.Auxiliary )
				{
					// only include list packages
					continue;
				}

				// Packages without an ID are dropped so the empty Guid never becomes a key.
				if ( package.ID == Guid.Empty )
				{
					continue;
				}

				// Two list packages with the same ID in one prescription have their amounts totalled.
				if ( !result.ContainsKey( package.ID ) )
				{
					result.Add( package.ID, package.Amount );
				}
				else
				{
					result[ package.ID ] += package.Amount;
				}
			}

			return result;
		}

		/// <summary>
		/// Asserts that the response is valid.
		/// </summary>
		/// <param name="response">The response to validate.</param>
		internal static void AssertIsValid( this kp.GetFormularPrescriptionsResponse response )
		{
			Guard.ArgumentNotNull( response, "response" );
		}

		/// <summary>
		/// Gets the list of package ids associated with aids.
		/// </summary>
		/// <param name="response">The response to be filtered.</param>
		internal static SortedList<Guid, int> GetAidIds( this kp.GetFormularPrescriptionsResponse response )
		{
			if ( response == null || response.Prescriptions == null )
			{
				return new SortedList<Guid, int>();
			}

			var aidIds = new SortedList<Guid, int>();

			foreach ( var prescription in response.Prescriptions )
			{
				// Unlike the per-prescription conversion, null prescriptions, null package arrays,
				// null packages and empty IDs are not skipped here.
				foreach ( var package in prescription.Packages )
				{
					if ( package.Type != kp.PrescriptionPackageType.Auxiliary )
					{
						continue;
					}

					// Totals amounts across prescriptions: a package prescribed with 2 and later 3
					// yields 5 under its ID.
					if ( !aidIds.ContainsKey( package.ID ) )
					{
						aidIds.Add( package.ID, package.Amount );
					}
					else
					{
						aidIds[ package.ID ] += package.Amount;
					}
				}
			}

			return aidIds;
		}
	}
}
