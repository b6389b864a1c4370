/*
 * Exposes practice fee, direct debit and fee status operations as a web service and passes each
 * call on to a data-access class. Every method opens its own DbContext, builds the matching
 * data-access object over it, makes the call and lets the using block dispose the context. No
 * connection or state is shared between calls, so the class itself imposes no call order. The only
 * logic of its own is GetPracticeFeeForScheine, which collects single lookups into an array.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Dal.Accounting.PracticeFeeManagement;
using Dorrezo.Evlerio.Services.Legacy.Contract.Accounting;
using Dorrezo.Common.Data;
using Microsoft.Web.Services3;
using System.Web.Services;

namespace Dorrezo.Evlerio.ServerModule.Accounting.PracticeFeeManagement
{
    /// <summary>
    /// Name and Namespace set the XML names of the service's messages, so changing them breaks
    /// proxies built against the current ones; the Policy attribute applies the policy registered
    /// as ServerPolicy to incoming requests.
    /// </summary>
    [WebService(Name = "PracticeFeeServiceProxy", Namespace = "http://dorrezo.de/p4m")]
    [Policy("ServerPolicy")]
    internal class PracticeFeeService :
        IPracticeFeeService, IDisposable
    {
        public PracticeFee CreateNewPracticeFee( PracticeFee practiceFee )
        {
            // A fresh context per call keeps operations independent, and the using block disposes
            // it on return or on exception.
            using ( var context = new DbContext() )
            {
                var da = new DataAccessPracticeFee( context );

                return da.CreateNewPracticeFee( practiceFee );
            }
        }

        /// <summary>
        /// Both IDs go to the data layer unchanged; nothing here checks that the fee or the
        /// Leistung exists.
        /// </summary>
        public void CreatePracticeFeeLeistung( long practiceFeeID, long leistungID )
        {
            using ( var context = new DbContext() )
            {
                var da = new DataAccessPracticeFee( context );

                da.CreatePracticeFeeLeistung( practiceFeeID, leistungID );
            }
        }

        public void DeletePracticeFee( long practiceFeeId )
        {
            using ( var context = new DbContext() )
            {
                var da = new DataAccessPracticeFee( context );

                da.DeletePracticeFee( practiceFeeId );
            }
        }

        public void DeletePracticeFeeLeistungByLeistungId( long leistungID )
        {
            using ( var context = new DbContext() )
            {
                var da = new DataAccessPracticeFee( context );

                da.DeletePracticeFeeLeistungByLeistungId( leistungID );
            }
        }

        /// <summary>
        /// Direct debits use DataAccessDirectDebit rather than the practice fee data-access class
        /// and are looked up by patient ID.
        /// </summary>
        public DirectDebit GetDirectDebit( long patientId )
        {
            using ( var context = new DbContext() )
            {
                var da = new DataAccessDirectDebit( context );

                return da.GetDirectDebit( patientId );
            }
        }

        public PracticeFee GetPracticeFeeById( long practiceFeeId )
        {
            using ( var context = new DbContext() )
            {
                var da = new DataAccessPracticeFee( context );

                return da.GetPracticeFeeById( practiceFeeId );
            }
        }

        public PracticeFee[] GetPracticeFeeForPatientAndQuarter( Patient patient, DateTime date )
        {
            using ( var context = new DbContext() )
            {
                var da = new DataAccessPracticeFee( context );

                return da.GetPracticeFeeForPatientAndQuarter( patient, date );
            }
        }

        public PracticeFee GetPracticeFeeForSchein( long scheinId )
        {
            using ( var context = new DbContext() )
            {
                var da = new DataAccessPracticeFee( context );

                return da.GetPracticeFeeForSchein( scheinId );
            }
        }

        /// <summary>
        /// All lookups share one context. Example: IDs {5, 7, 9} where 7 has no fee give a
        /// two-element array in input order. Duplicate IDs give duplicate entries, an empty array
        /// gives an empty result, and a null array throws when the foreach starts.
        /// </summary>
        public PracticeFee[] GetPracticeFeeForScheine( long[] scheinIds )
        {
            using ( var context = new DbContext() )
            {
                var da = new DataAccessPracticeFee( context );
                var pfList = new List<PracticeFee>();

                foreach ( long l in scheinIds )
                {
                    var pf = da.GetPracticeFeeForSchein( l );

                    // Misses are dropped, so the result can be shorter than the input and its
                    // positions do not line up with the IDs.
                    if ( pf != null )
                        pfList.Add( pf );
                }
        
                return pfList.ToArray();
            }
        }

        public ScheinUebersicht[] GetScheinUebersichtAktuell( long patientId, int quarter )
        {
            using ( var context = new DbContext() )
            {
                var da = new DataAccessPracticeFee( context );

                // ToArray runs inside the using block, so any enumeration finishes before the
                // context is disposed.
                return da.GetScheinUebersichtAktuell( patientId, quarter ).ToArray();
            }
        }

        public ScheinUebersicht[] GetScheinUebersichtGesamt( long patientId )
        {
            using ( var context = new DbContext() )
            {
                var da = new DataAccessPracticeFee( context );

                return da.GetScheinUebersichtGesamt( patientId ).ToArray();
            }
        }

        public bool PracticeFeeHasLeistung( long leistungId )
        {
            using ( var context = new DbContext() )
            {
                var da = new DataAccessPracticeFee( context );

                return da.PracticeFeeHasLeistung( leistungId );
            }
        }

        public void SetDirectDebit( DirectDebit directDebit )
        {
            using ( var context = new DbContext() )
            {
                var da = new DataAccessDirectDebit( context );

                da.SetDirectDebit( directDebit );
            }
        }

        public void UpdatePracticeFee( PracticeFee practiceFee )
        {
            using ( var context = new DbContext() )
            {
                var da = new DataAccessPracticeFee( context );

                da.UpdatePracticeFee( practiceFee );
            }
        }

        public PracticeFee[] GetAllPracticeFeesForPatient( Patient patient )
        {
            using ( var context = new DbContext() )
            {
                var da = new DataAccessPracticeFee( context );

                return da.GetAllPracticeFeesForPatient( patient );
            }
        }

        /// <summary>
        /// The date range, string filters and cost center go to DataAccessPracticeFeeStatus
        /// unchanged; any filtering happens there.
        /// </summary>
        public PracticeFeeStateOverView[] GetPracticeFeeState( DateTime fromDate, DateTime untilDate, string accountingType, string practiceFeeState, string kvArea, long costCenterId )
        {
            using ( var context = new DbContext() )
            {
                var da = new DataAccessPracticeFeeStatus( context );

                return da.GetPracticeFeeState(fromDate, untilDate, accountingType, practiceFeeState, kvArea, costCenterId);
            }
        }

        /// <summary>
        /// Uses the same status data-access class as GetPracticeFeeState and returns its Int32
        /// result as is.
        /// </summary>
        public Int32 GetPracticeFeePaidCash(DateTime fromDate, DateTime untilDate, string accountingType, long costCenterId)
        {
            using (var context = new DbContext())
            {
                var da = new DataAccessPracticeFeeStatus(context);

                return da.GetPracticeFeePaidCash(fromDate, untilDate, accountingType, costCenterId);
            }
        }

        /// <summary>
        /// Empty because the class holds no fields; each method already disposes the context it
        /// opened.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
