/*
 * Searches, formats, saves and deletes Datenannahmestellen for the management view through
 * IDmpService. OnSearchDA fetches matching records and their summary rows and groups the rows into
 * KV areas, DMP identifiers and KT groups. AssembleDAListItem then turns that tree into short
 * display texts and longer tooltip texts before the list goes to the view. OnUpdateDA flattens the
 * same tree into KV, DMP and KT group triples, sends them as XML with the record, and rebuilds the
 * texts. The KV area and KT group lists are fetched once and cached; their counts decide when
 * "all" is shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using Dorrezo.Evlerio.Module.Dmp.Datenannahmestelle.Search;
using Dorrezo.Evlerio.Services.Dmp.Contract;
using Dorrezo.Evlerio.Services.Dmp.Contract.Dto;
using Dorrezo.Common.Services;

namespace Dorrezo.Evlerio.Module.Dmp.Datenannahmestelle.DAManagement
{
    public class DAManagementPresenter
    {
        private List<DmpKvArea> _DmpKvBereichList;
        private List<DmpKtGroup> _DmpKtGroups;
        private IDAManagementView _View;
        private IDmpService _DmpService = ServiceManager.GetService<IDmpService>();
        public DAManagementPresenter(IDAManagementView view)
        {
            _View = view;
        }

        /// <summary>
        /// Loaded from the service on first read and cached for the presenter's lifetime, so later
        /// server changes are not seen here.
        /// </summary>
        public List<DmpKvArea> DmpKvBereiche
        {
            get
            {
                if (_DmpKvBereichList == null)
                {
                    _DmpKvBereichList = new List<DmpKvArea>(_DmpService.GetDmpKvGeltungsbereiche());
                }
                return _DmpKvBereichList;
            }
        }

        public List<DmpKtGroup> DmpKtGroups
        {
            get
            {
                if (_DmpKtGroups == null)
                {
                    _DmpKtGroups = new List<DmpKtGroup>(_DmpService.GetDmpKtGroups());
                }
                return _DmpKtGroups;
            }
        }

        /// <summary>
        /// Fills every display and tooltip text on daData in place. A full set is shown as SR.All.
        /// Otherwise FormatItems gives up to two names plus an ellipsis for display and all names
        /// for the tooltip. KV areas are counted against DmpKvBereiche, KT groups against
        /// DmpKtGroups, and DMPs against the number of DmpKbvIdentifier values minus one.
        /// </summary>
        private void AssembleDAListItem(ref DAData daData)
        {
            // KVs
            if (daData.KvAreas.Count == DmpKvBereiche.Count)
            {
                daData.KVDisplayText = SR.All;
                daData.KVToolTipText = SR.All;
            }
            else
            {
                string temp;
                daData.KVToolTipText = FormatItems(daData.KvNames, out temp);
                daData.KVDisplayText = temp;
            }
            int maxDMPPermissions = Enum.GetValues(typeof(DmpKbvIdentifier)).Length;
            foreach (DmpKvArea area in daData.KvAreas)
            {
                // DMPs
                if (area.KTs.Count == maxDMPPermissions - 1)
                {
                    area.DMPDisplayText = SR.All;
                    area.DMPToolTipText = SR.All;
                }
                else
                {
                    List<string> tmp = new List<string>();
                    foreach (DmpKbvIdentifier indication in area.DmpIdentifiers)
                    {
                        string localizedIndication = LocalizeIndication(indication);
                        tmp.Add(localizedIndication);
                    }
                    string tmpString;
                    area.DMPToolTipText = FormatItems(tmp, out tmpString);
                    area.DMPDisplayText = tmpString;
                }

                // KTs
                foreach (DmpKtIdentifier dmp in area.KTs)
                {
                    if (dmp.KtGroups.Count == DmpKtGroups.Count)
                    {
                        dmp.KTDisplayText = SR.All;
                        dmp.KTToolTipText = SR.All;
                    }
                    else
                    {
                        string tmp;
                        dmp.KTToolTipText = FormatItems(dmp.KtGroupNames, out tmp);
                        dmp.KTDisplayText = tmp;
                    }
                }
            }
            // DMP
            List<DmpKbvIdentifier> activeDmps = new List<DmpKbvIdentifier>();
            List<string> ktItems = new List<string>();
            foreach (DmpKvArea area in daData.KvAreas)
            {
                foreach (DmpKbvIdentifier dmp in area.DmpIdentifiers)
                {
                    if (!activeDmps.Contains(dmp))
                    {
                        activeDmps.Add(dmp);
                    }
                    foreach (DmpKtIdentifier kt in area.KTs)
                    {
                        foreach (string ktItem in kt.KtGroupNames)
                        {
                            if (!ktItems.Contains(ktItem))
                            {
                                ktItems.Add(ktItem);
                            }
                        }
                    }
                }
            }
            if (activeDmps.Count == maxDMPPermissions - 1)
            {
                daData.DMPDisplayText = SR.All;
                daData.DMPToolTipText = SR.All;
            }
            else
            {
                List<string> tmpValues = new List<string>();
                foreach (DmpKbvIdentifier item in activeDmps)
                {
                    string localizedIndication = LocalizeIndication(item);
                    tmpValues.Add(localizedIndication);
                }
                // Unlike the per-area texts, the combined DMP names are sorted before formatting.
                tmpValues.Sort();
                string tmpString;
                daData.DMPToolTipText = FormatItems(tmpValues, out tmpString);
                daData.DMPDisplayText = tmpString;
            }
            if (ktItems.Count == DmpKtGroups.Count)
            {
                daData.KTDisplayText = SR.All;
                daData.KTToolTipText = SR.All;
            }
            else
            {
                string tmp;
                daData.KTToolTipText = FormatItems(ktItems, out tmp);
                daData.KTDisplayText = tmp;
            }
        }

        /// <summary>
        /// Clears the view, then queries with the current time and the search type's integer value.
        /// With no hits it shows a message and returns, leaving the view empty. Otherwise each
        /// record costs one GetDaSummary call, and the list reaches the view in service order.
        /// </summary>
        public void OnSearchDA(string searchString, DaSearchAttributes.SearchType searchType)
        {
            _View.Clear();
            List<DAData> searchResult = new List<DAData>();

            DmpDatenannahmestelle[] das = _DmpService.SearchDatenannahmestelle(DateTime.Now, searchString, (int)searchType);
            if (das.Length == 0)
            {
                Client.UI.MessageDialog.Show((Control)_View, SR.DMP_DA_NoSearchResult);
                return;
            }

            foreach (DmpDatenannahmestelle da in das)
            {
                DmpDaSummaryResult[] daData = _DmpService.GetDaSummary(da.DatenannahmestellenGUID, DateTime.Now);

                DAData daListItem = new DAData(da);

                for (int i = 0; i < daData.Length; i++)
                {
                    DmpDaSummaryResult item = daData[i];
                    DmpKvArea kvArea = new DmpKvArea(item.KV, item.KVName);

                    // List.Contains uses DmpKvArea's equality, so a KV repeated across rows is
                    // added once; later access goes through the indexer by KvCode.
                    if (!daListItem.KvAreas.Contains(kvArea))
                    {
                        daListItem.KvAreas.Add(kvArea);
                    }
                    // A null result means this DMP has no entry in the area yet. The entry is
                    // created once, and every row then adds its KT group to it.
                    if (daListItem[kvArea.KvCode][item.KbvIdentifierDmp] == null)
                    {
                        DmpKtIdentifier dmpKb = new DmpKtIdentifier();
                        dmpKb.DmpIdentifier = item.KbvIdentifierDmp;
                        daListItem[kvArea.KvCode].KTs.Add(dmpKb);
                    }

                    DmpKtGroup dmpKtGroup = new DmpKtGroup(item.KTGroup, item.KTGroupName);
                    daListItem[kvArea.KvCode][item.KbvIdentifierDmp].Add(dmpKtGroup);
                }

                // Texts are built only after all rows are merged, because they depend on complete
                // counts.
                AssembleDAListItem(ref daListItem);
                searchResult.Add(daListItem);
            }

            _View.OnSearchResult(searchResult);
        }

        /// <summary>
        /// Writes one Sdda per KT group of each DMP of each KV area, holding the KV code, the DMP's
        /// integer value and the KT group as strings. For example, one KV with two DMPs of three
        /// groups each yields six entries. The XML goes to the service with data.DA, after which
        /// the texts on data are rebuilt.
        /// </summary>
        public Guid OnUpdateDA(DAData data, DateTime createdDate)
        {
            DmpDaSerializable daSettings = new DmpDaSerializable();
            foreach (DmpKvArea kvArea in data.KvAreas)
            {
                foreach (var dmpKt in kvArea.KTs)
                {
                    foreach (DmpKtGroup ktGroup in dmpKt.KtGroups)
                    {
                        Sdda sdda = new Sdda(kvArea.KvCode.ToString(), ((int)dmpKt.DmpIdentifier).ToString(), ktGroup.KTGruppe.ToString());
                        daSettings.Sddas.Add(sdda);
                    }
                }
            }

            string serializedDaSettings = null;
            XmlSerializer serializer = new XmlSerializer(typeof(DmpDaSerializable));
            using (System.IO.StringWriter sw = new System.IO.StringWriter())
            {
                serializer.Serialize(sw, daSettings);
                serializedDaSettings = sw.ToString();
            }

            Guid datenannahmestellenGUID = _DmpService.UpdateDatenannahmestelle(data.DA, serializedDaSettings, createdDate);

            AssembleDAListItem(ref data);

            return datenannahmestellenGUID;
        }

        public void OnDeleteDA(Guid id)
        {
            _DmpService.DeleteDatenannahmestelle(id);
        }

        #region Helpers
        /// <summary>
        /// Maps a DMP identifier to its localized name; any value without a case gets
        /// SR.DMP_DA_UNKNOWN.
        /// </summary>
        public static string LocalizeIndication(DmpKbvIdentifier identifier)
        {
            string localizedIndication = string.Empty;
            switch (identifier)
            {
                case DmpKbvIdentifier.DM2:
                    localizedIndication = SR.DMP_DA_DM2;
                    break;
                case DmpKbvIdentifier.BRK:
                    localizedIndication = SR.DMP_DA_BRK;
                    break;
                case DmpKbvIdentifier.KHK:
                    localizedIndication = SR.DMP_DA_KHK;
                    break;
                case DmpKbvIdentifier.Osteoporose:
                    localizedIndication = SR.DMP_DA_OST;
                    break;
                case DmpKbvIdentifier.DM1:
                    localizedIndication = SR.DMP_DA_DM1;
                    break;
                case DmpKbvIdentifier.Asthma:
                    localizedIndication = SR.DMP_DA_ASTHMA;
                    break;
                case DmpKbvIdentifier.COPD:
                    localizedIndication = SR.DMP_DA_COPD;
                    break;
                default:
                    localizedIndication = SR.DMP_DA_UNKNOWN;
                    break;
            }
            return localizedIndication;
        }

        public bool CheckUniqueTempOrgIK(string organisationIK, DAData currentSDDA)
        {
            // Sends Guid.Empty when no record or no DA is given, otherwise the current record's
            // GUID.
            Guid currentDAGuid = ((null != currentSDDA) && (null != currentSDDA.DA)) ? currentSDDA.DA.DatenannahmestellenGUID : Guid.Empty;
            return _DmpService.CheckUniqueTempOrgIK(organisationIK, currentDAGuid);
        }

        /// <summary>
        /// Returns the full text with each item on its own line, and puts at most two items in
        /// itemStringShort. For example, A, B, C, D gives the short text "A, B, ..." and the full
        /// text "A, \nB, \nC, \nD\n". A, B gives "A, B" and "A, \nB\n". An empty list gives two
        /// empty strings.
        /// </summary>
        private string FormatItems(List<string> itemList, out string itemStringShort)
        {
            string itemString = string.Empty;
            itemStringShort = string.Empty;
            for (int i = 0; i < itemList.Count; i++)
            {
                string tmpValue = itemList[i];
                if (i < 2)
                {
                    if (i == itemList.Count - 1)
                    {
                        itemStringShort = string.Format("{0}{1}", itemStringShort, tmpValue);
                    }
                    else
                    {
                        itemStringShort = string.Format("{0}{1}, ", itemStringShort, tmpValue);
                    }
                }
                else if (i == 2)
                {
                    itemStringShort = string.Format("{0}...", itemStringShort);
                }

                if (i == itemList.Count - 1)
                {
                    itemString = string.Format("{0}{1}\n", itemString, tmpValue);
                }
                else
                {
                    itemString = string.Format("{0}{1}, \n", itemString, tmpValue);
                }
            }
            return itemString;
        }

        #endregion
    }
}
