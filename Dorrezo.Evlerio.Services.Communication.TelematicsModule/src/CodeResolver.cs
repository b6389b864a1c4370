/*
 * Looks up display names for codes in a catalogue. On first use it loads every entry of the given
 * catalog type from the catalogue service and caches them. The cache is a static list, so all
 * resolvers with the same TEntryDescription share it, whichever catalog type each was built with.
 * Whichever instance loads first fills it. Lookups compare codes by exact string equality and
 * return an empty string when nothing matches.
 */
using System.Collections.Generic;
using Dorrezo.Evlerio.Services.Catalogs.Contract.Catalogues;
using Dorrezo.Evlerio.Services.Communication.Telematics;
using Dorrezo.Common;
using Dorrezo.Common.Services;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule
{
   internal class CodeResolver<TEntryDescription> where TEntryDescription: IEntryDescription, new()
   {
      #region private members
      private static List<TEntryDescription> _Entries;
      private readonly TelematicsContainer _Telematics;
      private readonly CatalogType _CatalogType;
      #endregion

      #region construction
      public CodeResolver(TelematicsContainer telematics, CatalogType catalogType)
      {
         Guard.ArgumentNotNull(telematics, nameof(telematics));

         _Telematics = telematics;
         _CatalogType = catalogType;
      }
      #endregion

      /// <summary>
      /// Both lookup methods run the same linear Find over the cached entries and take the first
      /// match. A code that is missing, or an entry with a null Name, gives "".
      /// </summary>
      public string GetDisplayNameForAllergyCode(string code)
      {
         if (_Entries == null)
         {
            _Entries = GetPossibleValues();
         }
         TEntryDescription found = _Entries.Find(delegate(TEntryDescription entry) { return entry.Code == code; });
         return found?.Name ?? "";
      }

      public string GetDisplayNameForVaccinationCode(string code)
      {
         if (_Entries == null)
         {
            _Entries = GetPossibleValues();
         }

         TEntryDescription found = _Entries.Find(delegate(TEntryDescription entry) { return entry.Code == code; });

         return found?.Name ?? "";
      }

      /// <summary>
      /// Loads only when the cache is still null. An empty list is cached as well, so an empty
      /// catalogue is not asked again.
      /// </summary>
      public List<TEntryDescription> GetPossibleValues()
      {
         if (_Entries == null)
         {
            _Entries = GetValuesFromCatalog();
         }
         return _Entries;
      }

      /// <summary>
      /// Returns an empty list when no catalogue service is registered, or when it returns null or
      /// no entries. Otherwise each entry's DisplayValue becomes Name and its Code becomes Code, in
      /// the order the service returns them.
      /// </summary>
      private List<TEntryDescription> GetValuesFromCatalog()
      {
         List<TEntryDescription> results = new List<TEntryDescription>();
         ICatalogueService catalogueService = ServiceManager.GetService<ICatalogueService>();
         if (catalogueService == null)
         {
            return results;
         }
         CatalogueCodeParams param = new CatalogueCodeParams
         {
            CatalogueType = _CatalogType
         };
         CatalogueEntryBase[] entries = catalogueService.GetPossibleCatalogueValues(param);
         if (entries == null || entries.Length == 0)
         {
            return results;
         }
         foreach (CatalogueEntryBase entryBase in entries)
         {
            results.Add(new TEntryDescription { Name = entryBase.DisplayValue, Code = entryBase.Code });
         }
         return results;
      }
   }
}
