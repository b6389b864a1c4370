using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.Services;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Services.Medication.Common;
using Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract;
using Microsoft.Web.Services3;

namespace Dorrezo.Evlerio.ServerModule.MedicationStatistics
{
    /// <summary>
    /// The medication statistics (076's StatisticsServiceProxy, served as
    /// "Medication.MedicationStatistics"; 086's statistics views and 039's medication search call
    /// it). 103 holds no data layer for it (only its exception), so the service reads its own rows
    /// (procedures MS_*): the prescribed packages of the cost centers (table MedStatPrescription:
    /// care provider, patient, user, date, form type, contract, IK, package, amount, price, the
    /// patient's payment, the package's rebate category and ATC code), the ATC catalogue
    /// (MedStatAtc) and each user's options (MedStatOptions). Costs are in cents: a row's costs are
    /// its amount times its price. The settings select the rows: cost center, care provider,
    /// period, contracts and IKs (rows without one where asked), form types.
    /// </summary>
    [WebService(Name = "Medication.MedicationStatistics", Namespace = "http://dorrezo.de/p4m")]
    [Policy("ServerPolicy")]
    public class StatisticsService : IStatisticsService
    {
        private class Row
        {
            public long CareProviderId, UserId, PatientId, PatientNumber;
            public string CareProviderName, CareProviderFirstName, CareProviderToken, PatientName, PatientFirstName;
            public DateTime Date;
            public FormularTypeInclude FormularType;
            public string Contract, Ik, Pcn, ShortName, Size, PackageAmount, Category, Atc;
            public int Amount, Price, PatientPayment;
            public int Costs { get { return Amount * Price; } }
        }

        #region Statistics views (086)

        [WebMethod]
        public Summary GetSummary(Settings settings)
        {
            List<Row> rows = Rows(settings);
            int full = rows.Sum(r => r.Costs);
            return new Summary { FullCosts = full, PatientsCount = rows.Select(r => r.PatientId).Distinct().Count(), PrescriptionParts = Parts(rows, full) };
        }

        /// <summary>
        /// The ATC tree of the rows (levels of 1, 3, 4, 5 and 7 characters, each named from the
        /// catalogue); a code's own rows are its prescription parts by rebate category.
        /// </summary>
        [WebMethod]
        public AtcPartCollection GetAtcParts(Settings settings)
        {
            List<Row> rows = Rows(settings).Where(r => !string.IsNullOrEmpty(r.Atc)).ToList();
            int full = rows.Sum(r => r.Costs);
            Dictionary<string, string> names = Call("MS_GetAtcCodes", c => { }, reader =>
            {
                Dictionary<string, string> result = new Dictionary<string, string>();
                while (reader.Read())
                    result[reader.GetString(0)] = reader.IsDBNull(1) ? null : reader.GetString(1);
                return result;
            });
            return AtcLevel(rows, names, full, 0);
        }

        [WebMethod]
        public PatientCollection GetPatientsByCost(Settings settings, int topExpensivePatientsCount)
        {
            return new PatientCollection
            {
                Items = Rows(settings).GroupBy(r => r.PatientId)
                    .Select(g => new Patient { ID = g.Key, Number = g.First().PatientNumber, Name = g.First().PatientName, FirstName = g.First().PatientFirstName, Costs = g.Sum(r => r.Costs) })
                    .OrderByDescending(p => p.Costs).Take(topExpensivePatientsCount).ToArray()
            };
        }

        [WebMethod]
        public GetPackagesByCostResponse GetPackagesByCost(GetPackagesByCostRequest request)
        {
            if (request == null || request.Settings == null)
                return new GetPackagesByCostResponse { State = ResponseState.InvalidArguments };
            PackageCollection packages = new PackageCollection { Items = Packages(Rows(request.Settings), request.RebatesIndicators).OrderByDescending(p => p.Costs).Take(request.TopExpensivePackagesCount).ToArray() };
            return new GetPackagesByCostResponse { State = ResponseState.Succeeded, Packages = packages };
        }

        [WebMethod(MessageName = "GetPackagesByFrequencyBySettings")]
        public GetPackagesByFrequencyResponse GetPackagesByFrequency(GetPackagesByFrequencyRequest request)
        {
            if (request == null || request.Settings == null)
                return new GetPackagesByFrequencyResponse { State = ResponseState.InvalidArguments };
            return new GetPackagesByFrequencyResponse { State = ResponseState.Succeeded, Packages = ByFrequency(Rows(request.Settings), request.RebatesIndicators, request.TopFrequentPackagesCount) };
        }

        [WebMethod(MessageName = "GetAllContracts")]
        public ContractCollection GetContracts(long costCenterID)
        {
            return new ContractCollection
            {
                Items = Rows(costCenterID, null, null, null, null).Select(r => r.Contract).Where(c => !string.IsNullOrEmpty(c)).Distinct()
                    .OrderBy(c => c).Select(c => new Contract { IdentifyingName = c, ContractName = c }).ToArray()
            };
        }

        [WebMethod(MessageName = "GetContractsBySettings")]
        public ContractCollection GetContracts(Settings settings)
        {
            return GetContracts(settings.CostCenterID);
        }

        /// <summary>The care providers with rows of the cost center (under the contracts named, where any); the date is not looked at.</summary>
        [WebMethod]
        public CareProviderCollection GetCareProviders(long costCenterID, string[] contractIdentifiers, DateTime? date)
        {
            IEnumerable<Row> rows = Rows(costCenterID, null, null, null, null);
            if (contractIdentifiers != null && contractIdentifiers.Length > 0)
                rows = rows.Where(r => contractIdentifiers.Contains(r.Contract));
            return new CareProviderCollection
            {
                Items = rows.GroupBy(r => r.CareProviderId).Select(g => new CareProvider { ID = g.Key, Name = g.First().CareProviderName, FirstName = g.First().CareProviderFirstName, Token = g.First().CareProviderToken })
                    .OrderBy(p => p.Name).ToArray()
            };
        }

        /// <summary>The quarters with rows of the cost center, the latest first.</summary>
        [WebMethod]
        public QuarterCollection GetQuarters(long costCenterID)
        {
            return new QuarterCollection
            {
                Items = Rows(costCenterID, null, null, null, null).Select(r => new DateTime(r.Date.Year, (r.Date.Month - 1) / 3 * 3 + 1, 1)).Distinct()
                    .OrderByDescending(d => d).Select(d => new Quarter(d)).ToArray()
            };
        }

        [WebMethod(MessageName = "GetPatientsCountBySettings")]
        public int GetPatientsCount(Settings settings)
        {
            return GetSummary(settings).PatientsCount;
        }

        /// <summary>The rows hold no services (fk5001), so no count by one is made.</summary>
        public int GetPatientsCount(Settings settings, string fk5001)
        {
            throw new NotSupportedException("The statistic's rows hold no services.");
        }

        #endregion

        #region Medication search (039, 001)

        /// <summary>The cost center's (or, given a patient, the patient's) most prescribed packages.</summary>
        [WebMethod]
        public PackageCollection GetTopMostFrequentPackages(long costCenterId, long patientId, int maxResults)
        {
            return ByFrequency(Rows(costCenterId, null, patientId == 0 ? (long?)null : patientId, null, null), null, maxResults);
        }

        [WebMethod(MessageName = "GetPackagesByFrequencyByIds")]
        public PackageCollection GetPackagesByFrequency(long? userID, long? costCenterID, long? careProviderID, long? patientID, int? topFrequentPackagesCount)
        {
            return ByFrequency(Rows(costCenterID, careProviderID, patientID, null, null).Where(r => userID == null || r.UserId == userID), null, topFrequentPackagesCount ?? int.MaxValue);
        }

        [WebMethod]
        public string[] GetPrescriptedPcns(long? userID, long? costCenterID, long? careProviderID, long? patientID)
        {
            return Rows(costCenterID, careProviderID, patientID, null, null).Where(r => userID == null || r.UserId == userID).Select(r => r.Pcn).Distinct().ToArray();
        }

        /// <summary>The user's options, the defaults where none are stored.</summary>
        [WebMethod]
        public StatisticsOptions GetOptions(long userID)
        {
            return Call("MS_GetOptions", c => c.AddInParameter("userId", DbType.Int64, userID), reader =>
                reader.Read() ? new StatisticsOptions { FrequentPackagesCount = reader.GetInt32(0) } : StatisticsOptions.CreateDefault());
        }

        [WebMethod]
        public void SaveOptions(StatisticsOptions options, long userID)
        {
            if (options == null)
                throw new ArgumentNullException("options");
            Call("MS_SaveOptions", c =>
            {
                c.AddInParameter("userId", DbType.Int64, userID);
                c.AddInParameter("frequentPackagesCount", DbType.Int32, options.FrequentPackagesCount);
            }, reader => 0);
        }

        #endregion

        private static PackageCollection ByFrequency(IEnumerable<Row> rows, string[] rebatesIndicators, int count)
        {
            return new PackageCollection { Items = Packages(rows, rebatesIndicators).OrderByDescending(p => p.Amount).ThenBy(p => p.PCN).Take(Math.Max(0, count)).ToArray() };
        }

        /// <summary>The rows by package (PCN): amounts, costs and payments summed; rebated where its category is one of the indicators.</summary>
        private static IEnumerable<Package> Packages(IEnumerable<Row> rows, string[] rebatesIndicators)
        {
            return rows.GroupBy(r => r.Pcn).Select(g => new Package
            {
                PCN = g.Key, ShortName = g.First().ShortName, Size = g.First().Size, PackageAmount = g.First().PackageAmount, Price = g.First().Price,
                Amount = g.Sum(r => r.Amount), Costs = g.Sum(r => r.Costs), PatientPayment = g.Sum(r => r.PatientPayment),
                Rebated = rebatesIndicators != null && rebatesIndicators.Contains(g.First().Category)
            });
        }

        private static PrescriptionPartCollection Parts(IEnumerable<Row> rows, int fullCosts)
        {
            return new PrescriptionPartCollection
            {
                Items = rows.GroupBy(r => r.Category).OrderBy(g => g.Key).Select(g => new PrescriptionPart
                {
                    Category = g.Key, Amount = g.Sum(r => r.Amount), AbsoluteCosts = g.Sum(r => r.Costs),
                    PercentageCosts = fullCosts == 0 ? 0 : 100.0 * g.Sum(r => r.Costs) / fullCosts
                }).ToArray()
            };
        }

        private static readonly int[] AtcLengths = { 1, 3, 4, 5, 7 };

        private static AtcPartCollection AtcLevel(List<Row> rows, Dictionary<string, string> names, int fullCosts, int level)
        {
            int length = AtcLengths[level];
            return new AtcPartCollection
            {
                Items = rows.Where(r => r.Atc.Length >= length).GroupBy(r => r.Atc.Substring(0, length)).OrderBy(g => g.Key).Select(g =>
                {
                    string name;
                    List<Row> below = g.Where(r => r.Atc.Length > length).ToList();
                    return new AtcPart
                    {
                        Code = g.Key, Description = names.TryGetValue(g.Key, out name) ? name : null,
                        PrescriptionParts = Parts(g.Where(r => r.Atc.Length == length), fullCosts),
                        Items = level + 1 < AtcLengths.Length && below.Count > 0 ? AtcLevel(below, names, fullCosts, level + 1) : new AtcPartCollection()
                    };
                }).ToArray()
            };
        }

        /// <summary>The rows the settings select.</summary>
        private static List<Row> Rows(Settings settings)
        {
            if (settings == null)
                throw new ArgumentNullException("settings");
            IEnumerable<Row> rows = Rows(settings.CostCenterID, settings.CareProviderID, null, settings.PeriodStart, settings.PeriodEnd);
            if (settings.ContractNames != null && settings.ContractNames.Any(c => c != null))
                rows = rows.Where(r => string.IsNullOrEmpty(r.Contract) ? settings.IncludeEmptyContractValueEntries : settings.ContractNames.Contains(r.Contract));
            if (settings.Iks != null && settings.Iks.Length > 0)
                rows = rows.Where(r => string.IsNullOrEmpty(r.Ik) ? settings.IncludeEmptyIkValueEntries : settings.Iks.Contains(r.Ik));
            if (settings.IncludeFormularTypes != null && settings.IncludeFormularTypes.Length > 0)
                rows = rows.Where(r => settings.IncludeFormularTypes.Contains(r.FormularType));
            return rows.ToList();
        }

        private static List<Row> Rows(long? costCenterId, long? careProviderId, long? patientId, DateTime? from, DateTime? until)
        {
            return Call("MS_GetPrescriptions", c =>
            {
                c.AddInParameter("costCenterId", DbType.Int64, costCenterId);
                c.AddInParameter("careProviderId", DbType.Int64, careProviderId);
                c.AddInParameter("patientId", DbType.Int64, patientId);
                c.AddInParameter("fromDate", DbType.DateTime, from);
                c.AddInParameter("untilDate", DbType.DateTime, until);
            }, reader =>
            {
                List<Row> rows = new List<Row>();
                while (reader.Read())
                    rows.Add(new Row
                    {
                        CareProviderId = reader.GetInt64(0), CareProviderName = Text(reader, 1), CareProviderFirstName = Text(reader, 2), CareProviderToken = Text(reader, 3),
                        UserId = reader.GetInt64(4), PatientId = reader.GetInt64(5), Date = reader.GetDateTime(6), FormularType = (FormularTypeInclude)reader.GetInt32(7),
                        Contract = Text(reader, 8), Ik = Text(reader, 9), Pcn = Text(reader, 10), ShortName = Text(reader, 11), Size = Text(reader, 12), PackageAmount = Text(reader, 13),
                        Amount = reader.GetInt32(14), Price = reader.GetInt32(15), PatientPayment = reader.GetInt32(16), Category = Text(reader, 17), Atc = Text(reader, 18),
                        PatientNumber = reader.IsDBNull(19) ? 0 : reader.GetInt64(19), PatientName = Text(reader, 20), PatientFirstName = Text(reader, 21)
                    });
                return rows;
            });
        }

        private static string Text(IDataReader reader, int i)
        {
            return reader.IsDBNull(i) ? null : reader.GetString(i);
        }

        private static T Call<T>(string procedure, Action<DBCommandWrapper> parameters, Func<IDataReader, T> read)
        {
            return ServiceCall.Run(db =>
            {
                using (DBCommandWrapper command = db.GetStoredProcCommandWrapper(procedure))
                {
                    parameters(command);
                    using (IDataReader reader = db.ExecuteReader(command))
                        return read(reader);
                }
            });
        }

        public void Dispose()
        {
        }
    }
}
