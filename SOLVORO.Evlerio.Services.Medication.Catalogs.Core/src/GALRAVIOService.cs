/*
 * Wraps a remote drug catalog service that is reached two ways: through one shared WCF client, or
 * through REST and binary URLs built from that same client's endpoint host and port. The first
 * construction in a process loads the catalog list, fills static per-catalog dictionaries for
 * thirteen catalogs and reads two settings; every construction then queries the service version.
 * Package searches turn a PackageDataRequest into one service request, page through the replies
 * and convert each package with CatalogFacade using those cached dictionaries. Searches with a
 * single hit also gain AMR, ARV, letter and document data. Indication trees are fetched page by
 * page and mapped into the IWW contract model. The client, catalog list, ATC lists and
 * dictionaries are static and shared by all instances, and Dispose clears some of them for
 * everyone.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Text;
using System.Web;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.Classes;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Core.GALRAVIO.PPS;
using Dorrezo.Evlerio.ServiceHostCore;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common.Util;
using Dorrezo.Common.Util.RESTUtils;
using Newtonsoft.Json;

namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Core {
    /// <summary>
    /// Instances hold only the version string and the disposed flag. Everything else (client,
    /// catalog list, caches and settings) is static, so every instance reads and fills the same
    /// state.
    /// </summary>
    public class GALRAVIOService : IDisposable {
#region Properties

        /// <summary>
        /// Flat list of ATC codes with Level and Parent set, filled in depth-first order by
        /// InitializeATCCodeCache from one download of the whole ATC catalog. getDrugClassification
        /// empties and refills it on each call, and Dispose empties it.
        /// </summary>
        private static List<ATCCode> _ATCCodeCache;
        public static List<ATCCode> ATCCodeCache {
            get {
                // The list is created on first read. getDrugClassification reads the field
                // directly and so handles the null case itself before calling
                // InitializeATCCodeCache.
                if(_ATCCodeCache == null) { _ATCCodeCache = new List<ATCCode>(); }
                return _ATCCodeCache;
            }
        }

        /// <summary>
        /// Holds code and name only, with no level or parent. InitializeATCCodeCacheLight loads it
        /// only while it is empty, and nothing here empties it, so name searches keep seeing the
        /// first download for as long as the process runs.
        /// </summary>
        private static List<ATCCode> _ATCCodeCacheLight;

        public static List<ATCCode> ATCCodeCacheLight {
            get {
                if(_ATCCodeCacheLight == null) { _ATCCodeCacheLight = new List<ATCCode>(); }
                return _ATCCodeCacheLight;
            }
        }
        /// <summary>
        /// Reply of getCatalogs listing the available catalogs. It stays null until a constructor
        /// fetches it, and GetCatalogEntries returns an empty list for any catalog name whose
        /// NAME_SHORT is not in it.
        /// </summary>
        private static GALRAVIO.PPS.getCatalogsResponse _Catalogs;
        /// <summary>
        /// Both flags are reset to false and then read from the property container only during the
        /// first-run block of the constructor, the one that loads Catalogs.
        /// </summary>
        private static bool _PreFillCache;
        private static bool _UseGALRAVIOCache;

        /// <summary>
        /// Setting this to null makes the next constructor fetch the catalog list again and repeat
        /// the catalog warm-up and the settings read.
        /// </summary>
        public static GALRAVIO.PPS.getCatalogsResponse Catalogs {
            get { return _Catalogs; }
            set { _Catalogs = value; }
        }
        private static PharmindexProServiceClient _NewService;

        /// <summary>
        /// Created on first access. All instances and calls share this one client.
        /// </summary>
        public static PharmindexProServiceClient NewService {
            get {
                if(_NewService == null) { _NewService = new PharmindexProServiceClient(); }
                return _NewService;
            }
        }

        /// <summary>
        /// When true, every constructor call runs FillCache, which downloads the whole ATC catalog
        /// again and rebuilds ATCCodeCache.
        /// </summary>
        public static bool PreFillCache {
            get { return _PreFillCache; }
            set { _PreFillCache = value; }
        }

        public static bool UseGALRAVIOCache {
            get { return _UseGALRAVIOCache; }
            set { _UseGALRAVIOCache = value; }
        }

        /// <summary>
        /// One code-to-entry dictionary per catalog name, matched by GALRAVIOCatalogCacheKey's comparer.
        /// Entries are added but never removed here.
        /// </summary>
        private static Dictionary<GALRAVIOCatalogCacheKey, Dictionary<string, CatalogEntry>> _GALRAVIOCatalogCache;
        /// <summary>
        /// Package dictionaries keyed by GALRAVIOCacheKey under that type's own comparer. Dispose
        /// empties the whole map for every instance at once.
        /// </summary>
        private static Dictionary<GALRAVIOCacheKey, Dictionary<string, PackageData>> _GALRAVIOPackageCache;
        /// <summary>
        /// Guards the creation and lookup of per-catalog dictionaries in
        /// GetGALRAVIOCachedCatalogData. The inner dictionaries are locked separately, on
        /// themselves, by AddToCache.
        /// </summary>
        private static readonly object _CatalogCacheLock = new object();

        /// <summary>
        /// GetGALRAVIOCachedCatalogData builds a new key object on every call, so it finds an
        /// existing entry only through the comparer passed here.
        /// </summary>
        public static Dictionary<GALRAVIOCatalogCacheKey, Dictionary<string, CatalogEntry>> GALRAVIOCatalogCache {
            get {
                if(_GALRAVIOCatalogCache == null) {
                    _GALRAVIOCatalogCache = new Dictionary<GALRAVIOCatalogCacheKey, Dictionary<string, CatalogEntry>>(new GALRAVIOCatalogCacheKey.EqualityComparer());
                }
                return _GALRAVIOCatalogCache;
            }
        }

        public static Dictionary<GALRAVIOCacheKey, Dictionary<string, PackageData>> GALRAVIOPackageCache {
            get {
                if(_GALRAVIOPackageCache == null) {
                    _GALRAVIOPackageCache = new Dictionary<GALRAVIOCacheKey, Dictionary<string, PackageData>>(new GALRAVIOCacheKey.EqualityComparer());
                }
                return _GALRAVIOPackageCache;
            }
        }

        /// <summary>
        /// Stores the entry under its Code only when that code is absent, so the first entry stored
        /// for a code stays and later entries with the same code are dropped, even if they carry a
        /// parent or level the first one lacks. A null entry or a null dictionary does nothing.
        /// </summary>
        public static void AddToCache(CatalogEntry v, Dictionary<string, CatalogEntry> dict) {
            if(v != null && dict != null) {
                lock(dict) {
                    if(!dict.ContainsKey(v.Code)) {
                        dict.Add(v.Code, v);
                    }
                }
            }
        }

        /// <summary>
        /// Builds one getARVIndicationTrees request and pages through it 400 entries at a time.
        /// With an indication but no molecule, the molecule detail objects are switched off. With
        /// both, or with only an ATC code, the caller's disabledObjects pass through. With neither
        /// an ATC code nor an indication ID, the first pass asks only for the top level (ALL
        /// disabled). The method then calls itself once per returned indication, so the result is
        /// the detailed trees and not the top-level list.
        /// </summary>
        public List<IWWIndication> GetIWWIndicationTree(string bsnr, string atc, int? indicationID, int? moleculeID, bool useWCFService = false, string[] disabledObjects = default(string[])) {
            List<IWWIndication> indications = new List<IWWIndication>();

            getARVIndicationTreesRequest itr = new getARVIndicationTreesRequest();
            itr.licensekey = GALRAVIOService._LicenseKey;
            itr.username = GALRAVIOService._UserName;
            itr.language = GALRAVIOService._DisplayLanguage;
            itr.bsnr = bsnr;
            // Stays true only when neither an ATC code nor an indication ID is given. A molecule
            // ID alone does not change it, because it is sent only together with an indication ID.
            bool allObjects = true;
            if(!string.IsNullOrEmpty(atc)) {
                itr.atccode = atc;
                allObjects = false;
            }
            if(indicationID.HasValue) {
                itr.indicationid = indicationID.Value;
                allObjects = false;
                if(moleculeID.HasValue) {
                    itr.moleculeid = moleculeID.Value;
                } else {
                    // Replaces whatever disabledObjects the caller passed.
                    disabledObjects = new string[]{"ARVIWWIndMoleculePackage","ARVIWWIndMoleculeAtc","ARVIWWIndMoleculePharmForm",
                                                   "ARVIWWIndMoleculeHint","ARVIWWIndMoleculeHintLink","ARVIWWLinkCategory",
                                                   "ARVIWWHintLinkPharmForm","ARVIWWHintLinkPackage","Document","DocumentMolecule"};
                }
            }
            if(allObjects) {
                disabledObjects = new string[]{"ALL"};
            }
            if(disabledObjects != null) {
                itr.disabledobjects = disabledObjects;
            }

            // The same request object is reused for every page; only page changes between
            // iterations. An exact multiple such as a COUNT of 800 gives maxPage 3 in the WCF
            // branch, so the last request comes back empty and adds nothing.
            itr.pagesize = 400;
            int page = 1;
            int maxPage = -1;
            // The page == 1 test forces the first request while maxPage is still -1.
            while(page == 1 || (page <= maxPage)) {
                itr.page = page;
                int maxP = -1;
                List<IWWIndication> treeList = this.getAndConvertIWWIndicationsFromGALRAVIO(itr, useWCFService, out maxP);

                // The largest positive page count reported so far is kept, so a later page can
                // extend the loop's end. If no page reports a count, maxPage stays -1 and only
                // page 1 is requested.
                if(maxP > 0 && maxP > maxPage) {
                    maxPage = maxP;
                }

                if(treeList != null && treeList.Count > 0) {
                    indications.AddRange(treeList);
                }
                page++;
            }

            // Each top-level indication costs at least one further paged request. The top-level
            // list itself is discarded and replaced by the concatenated detailed results, in the
            // order of the top-level list.
            if(allObjects) {
                List<IWWIndication> newIndications = new List<IWWIndication>();
                foreach(IWWIndication indication in indications) {
                    string[] disObs = new string[]{"ARVIWWIndMolecule","ARVIWWIndicationReferenceGroup","Document"};
                    List<IWWIndication> indis = this.GetIWWIndicationTree(bsnr, null, indication.ID, default(int?), useWCFService, disObs);
                    newIndications.AddRange(indis);

                }
                indications = newIndications;

            }

            return indications;
        }

        /// <summary>
        /// Fetches one page over the WCF client or as REST and reports through maxPage the last
        /// page number the loop should request, or -1 when that is unknown. It returns the
        /// converted indications and never returns null.
        /// </summary>
        private List<IWWIndication> getAndConvertIWWIndicationsFromGALRAVIO(getARVIndicationTreesRequest itr, bool useWCFService, out int maxPage) {
            List<IWWIndication> indications = new List<IWWIndication>();

            maxPage = -1;

            List<ARVIWWINDICATION> iWWIndicationTree = new List<ARVIWWINDICATION>();

            if(useWCFService) {
                // Exceptions from this call are not caught here and reach the caller of
                // GetIWWIndicationTree.
                getARVIndicationTreesResponse itrr = GALRAVIOService.NewService.getARVIndicationTrees(itr);
                if(itrr != null && itrr.@return != null && itrr.@return.INDICATIONTREE != null) {
                    iWWIndicationTree.AddRange(itrr.@return.INDICATIONTREE);
                }
                if(itr.pagesize > 0) {
                    if(itrr != null && itrr.@return != null && itrr.@return.COUNT > 0) {
                        // Integer division plus one: a COUNT of 1000 with pagesize 400 gives 1000
                        // / 400 + 1 = 3, and a COUNT of 399 gives 1.
                        maxPage = (itrr.@return.COUNT / itr.pagesize) + 1;
                    } else {
                        maxPage = -1;
                    }
                }
            } else {
                // GetRestData puts the license key and user name into the URL path, and the
                // serializer settings drop null fields, so these values are left out of the JSON.
                // Because the request object is shared across pages, they stay null for all later
                // pages of the same loop.
                itr.licensekey = null;
                itr.username = null;
                itr.language = null;
                // A null reply, or one without INDICATIONTREE, leaves the list empty and maxPage
                // at -1.
                IWWTreeDTO iWWIndicationTreeResponse = (IWWTreeDTO)this.GetRestData("getARVIndicationTrees", itr, typeof(IWWTreeDTO));
                if(iWWIndicationTreeResponse != null && iWWIndicationTreeResponse.INDICATIONTREE != null) {
                    iWWIndicationTree = iWWIndicationTreeResponse.INDICATIONTREE.INDICATIONS;
                    if(itr.pagesize > 0) {
                        if(iWWIndicationTreeResponse.INDICATIONTREE.INDICATIONS != null) {
                            // In the REST branch the count comes from the indications on this
                            // page, not from a server total. A full page asks for the next page
                            // and anything shorter ends paging at this page.
                            maxPage = itr.page + (iWWIndicationTreeResponse.INDICATIONTREE.INDICATIONS.Count / itr.pagesize);
                        }
                    }
                } else {
                    maxPage = -1;
                }

            }
            // ConvertGALRAVIOIndications returns null for an empty page; the check below keeps the
            // result an empty list.
            List<IWWIndication> treeList = this.ConvertGALRAVIOIndications(iWWIndicationTree);
            if(treeList != null && treeList.Count > 0) {
                indications.AddRange(treeList);
            }

            return indications;
        }

        /// <summary>
        /// Converts only two levels: each indication and its direct CHILDREN. CHILDREN of a child
        /// are not walked. Returns null, not an empty list, for null or empty input.
        /// </summary>
        private List<IWWIndication> ConvertGALRAVIOIndications(List<ARVIWWINDICATION> iWWIndicationTree) {

            List<IWWIndication> indications = new List<IWWIndication>();
            if(iWWIndicationTree == null || iWWIndicationTree.Count == 0) {
                return null;
            } else {

                foreach(ARVIWWINDICATION indication in iWWIndicationTree) {
                    IWWIndication newIndication = this.ConvertSingleGALRAVIOIndication(indication);
                    if(indication.CHILDREN != null && indication.CHILDREN.Length > 0) {
                        newIndication.Children = new List<IWWIndication>();
                        foreach(ARVIWWINDICATION child in indication.CHILDREN) {
                            IWWIndication newchild = this.ConvertSingleGALRAVIOIndication(child);
                            newIndication.Children.Add(newchild);
                        }
                    }
                    indications.Add(newIndication);
                }

                return indications;
            }

        }

        /// <summary>
        /// Copies one indication into the contract model. Optional numeric fields are copied only
        /// when their Specified flag is set; otherwise the target keeps its default. Each molecule
        /// becomes an IWWWirkstoff. Each hint link becomes its own IWWWirkstoffLink carrying its
        /// hint's description and ID, and each reference in each group becomes its own IWWReference
        /// carrying the group's description and ID.
        /// </summary>
        private IWWIndication ConvertSingleGALRAVIOIndication(ARVIWWINDICATION indication) {
            IWWIndication ret = new IWWIndication();
            ret.Description = indication.DESCRIPTION;
            ret.Name = indication.NAME;
            ret.ShortName = indication.SHORTNAME;
            if(indication.DOCUMENT_LIST != null && indication.DOCUMENT_LIST.Length > 0) {
                ret.Documents = new List<IWWDocument>();
                ret.Documents = this.ConvertMMIARVIWWDocuments(indication.DOCUMENT_LIST);
            }
            if(indication.IDSpecified) {
                ret.ID = indication.ID;
            }
            if(indication.UPPERIDSpecified) {
                ret.ParentID = indication.UPPERID;
            }
            if(indication.MOLECULES != null && indication.MOLECULES.Length > 0) {
                ret.Wirkstoffe = new List<IWWWirkstoff>();
                foreach(ARVIWWINDMOLECULE mol in indication.MOLECULES) {
                    IWWWirkstoff newWirkstoff = new IWWWirkstoff();
                    if(mol.IDSpecified) {
                        newWirkstoff.ID = mol.ID;
                    }
                    // Each molecule carries its indication's ID, so it can be traced back once it
                    // is taken out of the tree.
                    if(indication.IDSpecified) {
                        newWirkstoff.IndicationID = indication.ID;
                    }
                    newWirkstoff.Name = mol.NAME;
                    if(mol.ATCS != null && mol.ATCS.Length > 0) {
                        newWirkstoff.ATCs = new List<ATCCode>();
                        foreach(ARVIWWINDMOLECULEATC molATC in mol.ATCS) {
                            ATCCode newAtc = new ATCCode();
                            newAtc.Code = molATC.ATCCODE;
                            newAtc.Name = molATC.TEXTCOMMENT;
                            newWirkstoff.ATCs.Add(newAtc);
                        }
                    }
                    if(mol.CATEGORY != null) {
                        newWirkstoff.Kategorie = this.ConvertMMIIWWCategory(mol.CATEGORY);
                    }
                    if(mol.DOCUMENT_MOLECULE_LIST != null && mol.DOCUMENT_MOLECULE_LIST.Length > 0) {
                        newWirkstoff.Documents = this.ConvertMMIARVIWWDocuments(mol.DOCUMENT_MOLECULE_LIST);
                    }
                    if(mol.HINTS != null && mol.HINTS.Length > 0) {
                        newWirkstoff.WirkStoffLinks = new List<IWWWirkstoffLink>();
                        foreach(ARVIWWINDMOLECULEHINT hint in mol.HINTS) {
                            string description = hint.DESCRIPTION;
                            // A hint without a specified ID yields links with GroupID 0. A hint
                            // without LINKS adds no entry at all.
                            int id = 0;
                            if(hint.IDSpecified) {
                                id = hint.ID;
                            }
                            if(hint.LINKS != null && hint.LINKS.Length > 0) {
                                foreach(ARVIWWINDMOLECULEHINTLINK link in hint.LINKS) {
                                    IWWWirkstoffLink newLink = new IWWWirkstoffLink();
                                    newLink.GroupDescription = description;
                                    newLink.GroupID = id;
                                    newLink.ATCode = link.ATCCODE;
                                    // ConvertMMIIWWCategory returns null for a missing CATEGORY,
                                    // so LinkCategory may be null.
                                    newLink.LinkCategory = this.ConvertMMIIWWCategory(link.CATEGORY);
                                    newLink.LinkDescription = link.DESCRIPTION;
                                    if(link.PACKAGES != null && link.PACKAGES.Length > 0) {
                                        newLink.Packages = this.ConvertARVIWWPackages(link.PACKAGES);
                                    }
                                    if(link.PHARMFORMS != null && link.PHARMFORMS.Length > 0) {
                                        newLink.PharmForms = new List<IWWPharmForm>();
                                        foreach(ARVIWWHINTLINKPHARMFORM pform in link.PHARMFORMS) {
                                            IWWPharmForm newPharmForm = new IWWPharmForm();
                                            if(pform.INCLUSIONFLAGSpecified) {
                                                // An INCLUSIONFLAG of 1 gives Inclusion true and any
                                                // other value gives false. Without the Specified
                                                // flag, Inclusion keeps its default.
                                                newPharmForm.Inclusion = pform.INCLUSIONFLAG == 1;
                                            }
                                            newPharmForm.PharmaceuticalForm = pform.PHARMACEUTICALFORM;
                                            newLink.PharmForms.Add(newPharmForm);
                                        }
                                    }
                                    newWirkstoff.WirkStoffLinks.Add(newLink);
                                }
                            }
                        }
                    }
                    if(mol.PACKAGES != null && mol.PACKAGES.Length > 0) {
                        newWirkstoff.Packages = this.ConvertARVIWWPackages(mol.PACKAGES);
                    }
                    if(mol.PHARMFORMS != null && mol.PHARMFORMS.Length > 0) {
                        newWirkstoff.PharmForms = new List<IWWPharmForm>();
                        foreach(ARVIWWINDMOLECULEPHARMFORM pform in mol.PHARMFORMS) {
                            IWWPharmForm newPharmForm = new IWWPharmForm();
                            if(pform.INCLUSIONFLAGSpecified) {
                                newPharmForm.Inclusion = pform.INCLUSIONFLAG == 1;
                            }
                            newPharmForm.PharmaceuticalForm = pform.PHARMACEUTICALFORM;
                            newWirkstoff.PharmForms.Add(newPharmForm);
                        }
                    }
                    ret.Wirkstoffe.Add(newWirkstoff);
                }
            }
            if(indication.REFERENCEGROUPS != null && indication.REFERENCEGROUPS.Length > 0) {
                ret.References = new List<IWWReference>();
                foreach(ARVIWWINDICATIONREFERENCEGROUP refGroup in indication.REFERENCEGROUPS) {
                    string description = refGroup.DESCRIPTION;
                    int id = 0;
                    if(refGroup.IDSpecified) {
                        id = refGroup.ID;
                    }
                    foreach(ARVIWWINDICATIONREFERENCE @ref in refGroup.REFERENCES) {
                        IWWReference newRef = new IWWReference();
                        newRef.GroupDescription = description;
                        newRef.GroupId = id;
                        newRef.Description = @ref.DESCRIPTION;
                        if(@ref.IDSpecified) {
                            newRef.ID = @ref.ID;
                        }
                        ret.References.Add(newRef);

                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Resolves the four catalog dictionaries once per array, not once per package, and lets
        /// CatalogFacade.SetData fill each PackageData from the nested PACKAGE. PCN is set from the
        /// ARV package's PZN after SetData, so that value wins. Null input gives null, and an empty
        /// array gives an empty list.
        /// </summary>
        private List<PackageData> ConvertARVIWWPackages(ARVPACKAGE[] Packages) {
            if(Packages == null) {
                return null;
            } else {
                List<PackageData> resultList = new List<PackageData>();
                // These dictionaries are filled by the constructor's GetCatalogEntries calls. A
                // catalog that was never loaded yields a new empty dictionary rather than null.
                Dictionary<string, CatalogEntry> proSign = this.GetGALRAVIOCachedCatalogData("PRODUCTSIGN");
                Dictionary<string, CatalogEntry> norm = this.GetGALRAVIOCachedCatalogData("PACKAGENORMSIZE");
                Dictionary<string, CatalogEntry> disc = this.GetGALRAVIOCachedCatalogData("DISCOUNTAGREEMENT");
                Dictionary<string, CatalogEntry> sale = this.GetGALRAVIOCachedCatalogData("SALESSTATUS");
                foreach(ARVPACKAGE package in Packages) {
                    PackageData data = new PackageData();
                    CatalogFacade.SetData(data, package.PACKAGE, proSign, norm, disc, sale);
                    data.PCN = package.PZN;
                    resultList.Add(data);
                }
                return resultList;
            }
        }

        /// <summary>
        /// Null in gives null out. COLOR is optional, and only its RGB value is kept.
        /// </summary>
        private IWWCategory ConvertMMIIWWCategory(ARVIWWCATEGORY molCat) {
            IWWCategory ret = null;
            if(molCat == null) {
                return ret;
            } else {
                ret = new IWWCategory();
                ret.CategoryName = molCat.NAME;
                ret.Description = molCat.DESCRIPTION;
                if(molCat.IDSpecified) {
                    ret.ID = molCat.ID;
                }
                if(molCat.FILEIDSpecified) {
                    ret.FileId = molCat.FILEID;
                }
                if(molCat.COLOR != null) {
                    ret.CategoryColorRGB = molCat.COLOR.RGB;
                }
                return ret;
            }
        }

        /// <summary>
        /// SEQUENCEID is copied only when flagged specified. Null or empty input returns null
        /// instead of an empty list.
        /// </summary>
        private List<IWWDocument> ConvertMMIARVIWWDocuments(ARVIWWDOCUMENT[] dOCUMENT_LIST) {
            if(dOCUMENT_LIST == null || dOCUMENT_LIST.Length == 0) {
                return null;
            } else {
                List<IWWDocument> iwwDocs = new List<IWWDocument>();
                foreach(ARVIWWDOCUMENT doc in dOCUMENT_LIST) {

                    IWWDocument doc2 = new IWWDocument();
                    doc2.FileName = doc.FILENAME;
                    doc2.Name = doc.NAME;
                    if(doc.SEQUENCEIDSpecified) {
                        doc2.SequenceId = doc.SEQUENCEID;
                    }
                    iwwDocs.Add(doc2);
                }
                return iwwDocs;
            }
        }

        /// <summary>
        /// Raw variant: one WCF request without page or page size, returning the service's own
        /// indication objects without conversion. A blank BSNR returns an empty list without
        /// contacting the service.
        /// </summary>
        public List<ARVIWWINDICATION> GetIwwIndicationTree(string BSNR) {
            List<ARVIWWINDICATION> iWWIndicationTree = new List<ARVIWWINDICATION>();

            if(string.IsNullOrWhiteSpace(BSNR)) {
                return iWWIndicationTree;
            } else {

                getARVIndicationTreesRequest itr = new getARVIndicationTreesRequest();
                itr.licensekey = _LicenseKey;
                itr.username = _UserName;
                itr.language = _DisplayLanguage;
                itr.bsnr = BSNR;
                // Exceptions from the call reach the caller, which for GetARVDocument is the
                // document download itself.
                getARVIndicationTreesResponse iWWIndicationTreeResponse = NewService.getARVIndicationTrees(itr);
                iWWIndicationTree.AddRange(iWWIndicationTreeResponse.@return.INDICATIONTREE);
                return iWWIndicationTree;
            }
        }

        /// <summary>
        /// Downloads the whole indication tree for the practice and searches each top-level
        /// indication in turn, depth-first, for a document with the given file name. The first
        /// match wins. GetARVDocument uses the resulting ID to build its binary code.
        /// </summary>
        private int? FindIWWIndicationIDforArVDocument(ARVDocument document, string BSNR) {
            int? ret = null;
            List<ARVIWWINDICATION> indicationTree = this.GetIwwIndicationTree(BSNR);

            foreach(ARVIWWINDICATION item in indicationTree) {
                ret = this.FindDocumenInIwwItem(item, document.FileName);
                if(ret.HasValue) {
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Checks the item's own documents before descending into CHILDREN, comparing file names
        /// case-insensitively in the invariant culture. Returns the ID of the indication that holds
        /// the document, or null. This recursion goes to any depth, unlike
        /// ConvertGALRAVIOIndications.
        /// </summary>
        private int? FindDocumenInIwwItem(ARVIWWINDICATION iwwItem, string fileName) {
            int? ret = null;

            if(iwwItem.DOCUMENT_LIST != null && iwwItem.DOCUMENT_LIST.Length > 0) {
                foreach(ARVIWWDOCUMENT item in iwwItem.DOCUMENT_LIST) {
                    if(String.Compare(item.FILENAME, fileName, StringComparison.InvariantCultureIgnoreCase) == 0) {
                        ret = iwwItem.ID;
                        break;
                    }
                }
            }

            if(!ret.HasValue && iwwItem.CHILDREN != null && iwwItem.CHILDREN.Length > 0) {
                foreach(ARVIWWINDICATION item in iwwItem.CHILDREN) {
                    ret = this.FindDocumenInIwwItem(item, fileName);
                    if(ret.HasValue) {
                        break;
                    }
                }

            }
            return ret;
        }

        /// <summary>
        /// A null dictionary and a missing key both give false with value null, and a key mapped to
        /// null also reads as a miss. The lookup takes no lock. When the dictionary exists, a null
        /// key makes TryGetValue throw ArgumentNullException.
        /// </summary>
        public static bool GetFromCache(string key, out CatalogEntry value, Dictionary<string, CatalogEntry> dict) {
            CatalogEntry result = null;
            if(dict != null) {
                dict.TryGetValue(key, out result);
            }
            value = result;
            return result != null;
        }

        /// <summary>
        /// Same contract as the CatalogEntry overload, for package dictionaries.
        /// </summary>
        public static bool GetFromCache(string key, out PackageData value, Dictionary<string, PackageData> dict) {
            PackageData result = null;
            if(dict != null) {
                dict.TryGetValue(key, out result);
            }
            value = result;
            return result != null;
        }
        #endregion

        public int MaxNumber { 
            get {
                return _MaxNumber;
            }
        }

        /// <summary>
        /// Set by RefreshVersion only when the metadata reply carries a non-empty VERSION.
        /// Otherwise the previous value stays, which on a new instance is null.
        /// </summary>
        private string _Version;
        /// <summary>
        /// Sent as the language on WCF requests. The REST paths clear it before serializing.
        /// </summary>
        private const string _DisplayLanguage = "de";
        /// <summary>
        /// Sent in WCF request bodies and placed in every REST and binary URL, in the path or in
        /// the query string.
        /// </summary>
        private const string _LicenseKey = "YOUR-LICENSE-KEY";
        private const string _UserName = "YOUR-USER-NAME";
        private const int _MaxNumber = 500;

        private const bool _DrugDetailsDefault = false;
        private const bool _CompanyDetailsDefault = false;

        /// <summary>
        /// Makes Dispose clear the caches only once per instance. It is set after that work is
        /// done.
        /// </summary>
        private bool _IsDisposed;

        /// <summary>
        /// Every construction makes one metadata call and, when PreFillCache is on, rebuilds the
        /// ATC cache. Only the first construction, or one after Catalogs was set to null, loads the
        /// catalog list, warms thirteen catalogs and reads the settings. If getCatalogs returns
        /// null, Catalogs stays null and the next construction tries again.
        /// </summary>
        public GALRAVIOService() {
            // Catalogs must be set before the GetCatalogEntries calls, because GetCatalogEntries
            // returns nothing for catalogs missing from it. Each call fills GALRAVIOCatalogCache; the
            // returned lists are not kept.
            if(GALRAVIOService.Catalogs == null) {
                string[] disabledObjects = new string[] { "ALL" };
                GALRAVIO.PPS.getCatalogsRequest getCatalogsRequest = new GALRAVIO.PPS.getCatalogsRequest();
                getCatalogsRequest.username = _UserName;
                getCatalogsRequest.licensekey = _LicenseKey;
                getCatalogsRequest.language = _DisplayLanguage;
                getCatalogsRequest.disabledobjects = disabledObjects;
                GALRAVIOService.Catalogs = GALRAVIOService.NewService.getCatalogs(getCatalogsRequest);
                // With an empty code and name, each call first collects cached root entries (none
                // on a first run). Because none are found, it then asks the service with the code
                // $$$ROOT$$$ and zero parent and child levels, and caches whatever comes back.
                List<CatalogEntry> cets = GetCatalogEntries("COMMUNICATIONTYPE", String.Empty, String.Empty, 0, 0, 0, -1);
                List<CatalogEntry> cems = GetCatalogEntries("MOLECULETYPE", String.Empty, String.Empty, 0, 0, 0, -1);
                List<CatalogEntry> cepf = GetCatalogEntries("PHARMFORM", String.Empty, String.Empty, 0, 0, 0, -1);
                List<CatalogEntry> cepfIt = GetCatalogEntries("ITEMFORM", String.Empty, String.Empty, 0, 0, 0, -1);
                List<CatalogEntry> cepfCon = GetCatalogEntries("CONTAINERTYPE", String.Empty, String.Empty, 0, 0, 0, -1);
                List<CatalogEntry> ceSaSt = GetCatalogEntries("SALESSTATUS", String.Empty, String.Empty, 0, 0, 0, -1);

                List<CatalogEntry> cenorm = GetCatalogEntries("PACKAGENORMSIZE", String.Empty, String.Empty, 0, 0, 0, -1);
                List<CatalogEntry> ceex = GetCatalogEntries("EXCEPTIONLIST", String.Empty, String.Empty, 0, 0, 0, -1);
                List<CatalogEntry> cedc = GetCatalogEntries("DOCUMENTCATEGORYGROUP", String.Empty, String.Empty, 0, 0, 0, -1);
                List<CatalogEntry> ceps = GetCatalogEntries("PRODUCTSIGN", String.Empty, String.Empty, 0, 0, 0, -1);

                List<CatalogEntry> cedag = GetCatalogEntries("DISCOUNTAGREEMENT", String.Empty, String.Empty, 0, 0, 0, -1);

                List<CatalogEntry> cerg = GetCatalogEntries("REGULATIONTYPE", String.Empty, String.Empty, 0, 0, 0, -1);

                List<CatalogEntry> ces = GetCatalogEntries("DISPENSINGTYPE", String.Empty, String.Empty, 0, 0, 0, -1);

                // The settings are read only in this first-run block. Later instances keep what
                // the first one set, or what callers assigned through the static properties.
                GALRAVIOService.UseGALRAVIOCache = false;
                GALRAVIOService.PreFillCache = false;
                IPropertyService propertyService = ServiceRuntime.PropertyService;
                if(propertyService != null) {
                    IPropertyContainer node = PropertyServiceProvider.PropertyService.GetPropertyContainer(0L, UncPathHelper.BuildDbsUncPath("GALRAVIOService"), true);
                    if(node != null) {
                        // Both keys default to false when they are absent from the container.
                        GALRAVIOService.PreFillCache = node.GetBoolean("PreFillAtcCache", false);
                        GALRAVIOService.UseGALRAVIOCache = node.GetBoolean("UseGALRAVIOCache", false);
                    }
                }

            }
            // Runs on every construction. GetVersion turns failures into a status reply, so a
            // failure here leaves _Version unchanged instead of throwing.
            this.RefreshVersion();

            if(GALRAVIOService.PreFillCache) {
                this.FillCache();
            }
        }

        /// <summary>
        /// GetVersion never returns null, so only the nested reply parts are checked here.
        /// </summary>
        public void RefreshVersion() {

            getMetadataResponse response = this.GetVersion();
            if(response.@return != null &&
               response.@return.METADATA != null &&
               !string.IsNullOrEmpty(response.@return.METADATA.VERSION)
              ) {

                this._Version = response.@return.METADATA.VERSION;

            }
        }

        /// <summary>
        /// Always returns a reply object. A null reply, an exception or a missing client each yield
        /// a built reply with STATUS code -1 and a message, while METADATA stays null; IsAccessible
        /// and RefreshVersion test exactly that. The exception message here includes the stack
        /// trace.
        /// </summary>
        public getMetadataResponse GetVersion() {
            getMetadataResponse response = null;

            if(NewService != null) {
                try {
                    getMetadataRequest request = new getMetadataRequest();
                    response = NewService.getMetadata(request);
                    if(response == null) {
                        response = new getMetadataResponse();
                        response.@return = new metadataResponse();
                        response.@return.STATUS = new GALRAVIO.PPS.status();
                        response.@return.STATUS.code = -1;
                        response.@return.STATUS.message = "Version konnte nicht ermittelt werden";
                    }
                } catch(Exception ex) {
                    response = new getMetadataResponse();
                    response.@return = new metadataResponse();
                    response.@return.STATUS = new GALRAVIO.PPS.status();
                    response.@return.STATUS.code = -1;
                    response.@return.STATUS.message = ex.Message + Environment.NewLine + ex.StackTrace;
                }
            } else {
                response = new getMetadataResponse();
                response.@return = new metadataResponse();
                response.@return.STATUS = new GALRAVIO.PPS.status();
                response.@return.STATUS.code = -1;
                response.@return.STATUS.message = "Service nicht initialisiert";
            }

            return response;
        }

        /// <summary>
        /// Same metadata call and failure handling as GetVersion, with its own messages. In the
        /// exception case only the message is kept, without the stack trace.
        /// </summary>
        public getMetadataResponse GetMetaInformation() {
            getMetadataResponse result = null;
            if(NewService != null) {
                try {
                    getMetadataRequest getMetadataRequest = new getMetadataRequest();
                    result = NewService.getMetadata(getMetadataRequest);
                    if(result == null) {
                        result = new getMetadataResponse();
                        result.@return = new metadataResponse();
                        result.@return.STATUS = new GALRAVIO.PPS.status();
                        result.@return.STATUS.code = -1;
                        result.@return.STATUS.message = "Metadaten konnte nicht ermittelt werden";
                    }
                } catch(Exception ex2) {
                    result = new getMetadataResponse();
                    result.@return = new metadataResponse();
                    result.@return.STATUS = new GALRAVIO.PPS.status();
                    result.@return.STATUS.code = -1;
                    result.@return.STATUS.message = ex2.Message;
                }
            } else {
                result = new getMetadataResponse();
                result.@return = new metadataResponse();
                result.@return.STATUS = new GALRAVIO.PPS.status();
                result.@return.STATUS.code = -1;
                result.@return.STATUS.message = "Servicevariable nicht initialisiert";
            }
            return result;
        }

        /// <summary>
        /// True only when a real metadata reply carried a non-empty VERSION. Any failure inside
        /// GetVersion becomes false instead of an exception. Each call contacts the service.
        /// </summary>
        internal bool IsAccessible() {
            getMetadataResponse response = this.GetVersion();

            return response != null &&
                response.@return != null &&
                response.@return.METADATA != null &&
                !string.IsNullOrEmpty(response.@return.METADATA.VERSION);

        }

        #region ATC

        /// <summary>
        /// Rebuilds the full ATC cache on every call with one getCatalogEntries request for the
        /// whole ATC catalog, then filters it. With no codes and no levels, the returned list is
        /// the shared cache itself. Later calls or Dispose therefore change what an earlier caller
        /// holds.
        /// </summary>
        public List<ATCCode> getDrugClassification(string[] codes = null, List<int> atcLevels = null) {
            if(_ATCCodeCache != null) {
                _ATCCodeCache.Clear();
            } else {
                _ATCCodeCache = new List<ATCCode>();
            }
            this.InitializeATCCodeCache();

            return this.GetATCDataFromCache(codes, atcLevels);
        }

        /// <summary>
        /// Builds the flat cache in depth-first order. Roots are entries with an empty UPPERCODE,
        /// sorted by CODE, and each root is followed by its subtree from FindAndAddAllChildren.
        /// Entries whose UPPERCODE names no loaded code are never reached. A COUNT of zero leaves
        /// the cache empty.
        /// </summary>
        private void InitializeATCCodeCache() {
            getCatalogEntriesRequest request = new getCatalogEntriesRequest();
            request.licensekey = GALRAVIOService._LicenseKey;
            request.username = GALRAVIOService._UserName;
            request.language = GALRAVIOService._DisplayLanguage;
            request.catalogshortname = "ATC";
            getCatalogEntriesResponse response = NewService.getCatalogEntries(request);

            if(response != null) {
                if(response.@return.COUNT > 0) {
                    // Every node added triggers a full scan of this list in FindAndAddAllChildren,
                    // so the work grows with the square of the catalog size.
                    List<CATALOGENTRY> fullSearchList = new List<CATALOGENTRY>(response.@return.CATALOGENTRY);

                    List<CATALOGENTRY> level0 = fullSearchList.FindAll((entry) => { return String.IsNullOrEmpty(entry.UPPERCODE); });

                    if(level0 != null && level0.Count > 0) {
                        // String.CompareTo orders by the current culture. Only the roots are
                        // sorted; children keep the order of the reply.
                        level0.Sort((x, y) => { return x.CODE.CompareTo(y.CODE); });
                        foreach(CATALOGENTRY atc in level0) {
                            string code = atc.CODE;
                            string name = atc.NAME;
                            int atcLevel = GetATCLevelfromCode(code);
                            ATCCode atccode = new ATCCode(code, name, atcLevel);
                            ATCCodeCache.Add(atccode);

                            FindAndAddAllChildren(atccode, fullSearchList);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// One download that keeps every entry, roots and children alike, with only Code and Name
        /// filled. Level and Parent are not set. The result replaces the field as a whole instead
        /// of adding to it.
        /// </summary>
        private void InitializeATCCodeCacheLight() {
            getCatalogEntriesRequest request = new getCatalogEntriesRequest();
            request.licensekey = GALRAVIOService._LicenseKey;
            request.username = GALRAVIOService._UserName;
            request.language = GALRAVIOService._DisplayLanguage;
            request.catalogshortname = "ATC";
            getCatalogEntriesResponse response = NewService.getCatalogEntries(request);

            _ATCCodeCacheLight = response.@return.CATALOGENTRY.Select((c) => { return new ATCCode() { Code = c.CODE, Name = c.NAME }; }).ToList();
        }

        /// <summary>
        /// Three cases. No usable codes and no levels return the shared cache list itself. No codes
        /// but some levels return a new list of all entries at those levels, in the order the
        /// levels are given. Given codes return exact, case-sensitive code matches, optionally
        /// limited to the levels. When nothing matches, the result is null, not an empty list.
        /// </summary>
        private List<ATCCode> GetATCDataFromCache(string[] atcCodes, List<int> atcLevels) {
            List<ATCCode> fullList = null;
            if(this.IsListNullOrEmpty(atcCodes)) {

                if(atcLevels != null && atcLevels.Count > 0) {
                    foreach(int level in atcLevels) {
                        // With levels [1, 0], all level-1 codes come first and then all level-0
                        // codes. A level listed twice adds its entries twice.
                        List<ATCCode> atcs = ATCCodeCache.FindAll((ATCCode ac) => { return ac.Level == level; });
                        if(atcs != null && atcs.Count > 0) {
                            if(fullList == null) {
                                fullList = new List<ATCCode>();
                            }
                            fullList.AddRange(atcs);
                        }
                    }
                } else {
                    return ATCCodeCache;
                }
            } else {
                // Once at least one item is non-blank, null or whitespace items in atcCodes are
                // still looked up here one by one.
                foreach(string singleAtc in atcCodes) {
                    // mit case sensitiv suchen damit 2 0 nicht mit 2 0 8 gefunden wird
                    List<ATCCode> atc = ATCCodeCache.FindAll((ATCCode ac) => { return String.Compare(ac.Code, singleAtc, StringComparison.InvariantCulture) == 0; });
                    if(atc != null && atc.Count > 0) {
                        if(atcLevels != null && atcLevels.Count > 0) { // wenn die Ebene angegeben ist, das Ergebnis weiter filtern
                            // atc is a new list from FindAll, so RemoveAll leaves the cache
                            // untouched.
                            atc.RemoveAll(acs => !atcLevels.Contains(acs.Level));
                        }

                        if(atc.Count > 0) {
                            if(fullList == null) {
                                fullList = new List<ATCCode>();
                            }
                            fullList.AddRange(atc);
                        }
                    }
                }

            }
            return fullList;
        }

        /// <summary>
        /// True for null, for empty arrays and for arrays whose items are all null or whitespace.
        /// One non-blank item makes it false. Example: { " ", null } gives true, and { "", "A" }
        /// gives false.
        /// </summary>
        private bool IsListNullOrEmpty(string[] atcCodes) {
            if(atcCodes == null || atcCodes.Length == 0) {
                return true;
            } else {
                bool isNullOrEmpty = true;
                foreach(string code in atcCodes) {
                    if(!string.IsNullOrWhiteSpace(code)) {
                        isNullOrEmpty = false;
                        break;
                    }
                }
                return isNullOrEmpty;
            }
        }

        /// <summary>
        /// Appends every entry whose UPPERCODE equals the parent's code (invariant culture,
        /// case-sensitive), sets its Parent and recurses, so each subtree follows its parent
        /// directly in ATCCodeCache. A null parent ends the branch.
        /// </summary>
        private void FindAndAddAllChildren(ATCCode parentAtc, List<CATALOGENTRY> completeSearchList) {
            if(parentAtc == null) {
                return;
            }

            List<CATALOGENTRY> children = completeSearchList.FindAll((entry) => { return String.Compare(entry.UPPERCODE, parentAtc.Code, StringComparison.InvariantCulture) == 0; });

            if(children != null && children.Count > 0) {
                foreach(CATALOGENTRY child in children) {
                    string code = child.CODE;
                    string name = child.NAME;
                    int atcLevel = GetATCLevelfromCode(code);
                    ATCCode newAtc = new ATCCode(code, name, atcLevel);
                    newAtc.Parent = parentAtc;
                    ATCCodeCache.Add(newAtc);

                    FindAndAddAllChildren(newAtc, completeSearchList);
                }
            }

        }

        /// <summary>
        /// Maps the trimmed code length to a hierarchy level: 1 character gives 0, 3 give 1, 4 give
        /// 2, 5 give 3 and 7 give 4. Lengths 2 and 6, lengths above 7 and blank codes give -1.
        /// Example: a 7-character code gives 4, and its 5-character prefix gives 3.
        /// </summary>
        private int GetATCLevelfromCode(string atcCode) {
            if(string.IsNullOrWhiteSpace(atcCode)) {
                return -1;
            } else {
                switch(atcCode.Trim().Length) {
                    case 1:
                    return 0;
                    case 3:
                    return 1;
                    case 4:
                    return 2;
                    case 5:
                    return 3;
                    case 7:
                    return 4;
                    default:
                    return -1;
                }
            }
        }

        /// <summary>
        /// Exact, case-sensitive name match over the light cache, which is loaded on first use. A
        /// null or empty name is replaced by ROOT and matched literally against the names.
        /// </summary>
        public List<ATCCode> getDrugClassificationByName(string name) {
            if(String.IsNullOrEmpty(name)) {
                name = "ROOT";
            }
            if(ATCCodeCacheLight.Count == 0) {
                this.InitializeATCCodeCacheLight();
            }
            return ATCCodeCacheLight.Where((a) => { return a.Name == name; }).ToList();
        }

        /// <summary>
        /// Substring match through String.Contains, which is ordinal and case-sensitive. Otherwise
        /// it works like getDrugClassificationByName.
        /// </summary>
        public List<ATCCode> getDrugClassificationByNameContains(string name) {
            if(String.IsNullOrEmpty(name)) {
                name = "ROOT";
            }
            if(ATCCodeCacheLight.Count == 0) {
                this.InitializeATCCodeCacheLight();
            }
            return _ATCCodeCacheLight.Where((a) => { return a.Name.Contains(name); }).ToList();
        }

        #endregion

        #region Medikation / premed

        /// <summary>
        /// Translates a PackageDataRequest into one getPackagesRequest and fetches it either page
        /// by page or in one call. When the request has filter data, only packages that pass
        /// MatchesFilterData and the package size check are kept. Credentials are set only for the
        /// WCF path, because the REST path puts them in the URL. Agent lookups happen before any
        /// package request and throw ArgumentException when nothing is found.
        /// </summary>
        public List<PackageData> getPackages(PackageDataRequest r, bool useWCFServiceInsteadOfREST = false, bool alwaysFetchARVAndAMR = false) {
            List<PackageData> result = new List<PackageData>();
            if(r != null) {
                try {

                    DateTime startTime = DateTime.Now;
                    double elapsedTime = System.DateTime.Now.Subtract(startTime).TotalMilliseconds;
                    List<string> disabledObjectsList = new List<string>();
                    getPackagesRequest getPackages = new getPackagesRequest();
                    if(useWCFServiceInsteadOfREST) {
                        getPackages.licensekey = GALRAVIOService._LicenseKey;
                        getPackages.username = GALRAVIOService._UserName;
                        getPackages.language = GALRAVIOService._DisplayLanguage;
                    }
                    getPackages.access = "offline";

                    // agents
                    if(!String.IsNullOrEmpty(r.Agent)) {
                        if(r.RequestType == PackagaDataRequestType.MonoAgentComplete) {
                            int moleculeID = this.getSingleMoleculeID(r.Agent);
                            if(moleculeID > -1) {
                                getPackages.exactactivemoleculematch = true;
                                getPackages.moleculetype = "active";
                                getPackages.moleculeid_orlist = new int[] { moleculeID };
                            } else {
                                throw new ArgumentException("Der gesuchte Wirkstoff wurde nicht in der Datenbank gefunden.");
                            }
                        } else {
                            int[] moleculeIDs = this.getMoleculeIDs(r.Agent);
                            if(moleculeIDs.Length >= 1) {
                                getPackages.moleculetype = "active";
                                getPackages.moleculeid_andlist = moleculeIDs;
                            } else {
                                throw new ArgumentException("Die gesuchten Wirkstoffe wurden nicht in der Datenbank gefunden.");
                            }
                        }
                    }
                    // company
                    if(!String.IsNullOrEmpty(r.CompanyName)) {
                        getPackages.companyname = r.CompanyName;
                    }
                    // package
                    if(!String.IsNullOrEmpty(r.Name)) {
                        getPackages.name = r.Name;
                    }

                    // atc
                    if(r.AtcCodes != null && r.AtcCodes.Length > 0) {
                        getPackages.atccode_andlist = r.AtcCodes;
                    } else if(!String.IsNullOrEmpty(r.AtcCode)) {
                        getPackages.atccode_andlist = new string[] { r.AtcCode };
                    }

                    // pcn
                    if(r.Pcns != null && r.Pcns.Count > 0) {
                        getPackages.pzn_orlist = r.Pcns.ToArray();
                    } else if(!String.IsNullOrEmpty(r.Pcn)) {
                        getPackages.pzn_orlist = new string[] { r.Pcn };
                    }
                    if(!String.IsNullOrEmpty(r.IK)) {
                        getPackages.insuranceiknr = r.IK;
                    }


                    // pricecomparison
                    if(r.PriceComparisonGroup > 0) {
                        getPackages.pricecomparisongroupid = r.PriceComparisonGroup;
                    }
                    if(!String.IsNullOrEmpty(r.PriceComparisonPzn)) {
                        getPackages.pricecomparisonpzn = r.PriceComparisonPzn;
                    }

                    if(disabledObjectsList.Count > 0) {
                        getPackages.disabledobjects = disabledObjectsList.ToArray();
                    } else {
                        getPackages.disabledobjects = null;
                    }

                    if(!String.IsNullOrEmpty(r.IdentifyingName)) {
                        getPackages.sortorder = "PRICE_DESC";
                    } else {
                        getPackages.sortorder = "KBV";
                    }
                    if(r.IncludeDoctorsSamples) {
                        getPackages.includesample = sampleInclusion.YES;
                    }

                    // Only three kinds of filter item change the server request: the social-code
                    // flag, the registration flag, and ICD or full-text values, which collect in
                    // icd_orlist. A single FullTextSearch item switches fulltextsearch on for the
                    // whole request, so any ICD values are then sent in full-text mode too. The
                    // remaining items are checked only afterwards, on the returned packages.
                    if(r.HasFilterData) {
                        foreach(SearchFilterItem sfi in r.Filter.Items.Items) {
                            if(sfi.Type == SearchFilterItemType.SozialkodexPflicht && String.Compare(sfi.Value, "true", true) == 0) {
                                getPackages.benifitassessmentgba_flag = 1;
                            } else if(sfi.Type == SearchFilterItemType.HasZulassungbuchung && String.Compare(sfi.Value, "true", true) == 0) {
                                getPackages.has_registrationnumber = true;
                            }else if(sfi.Type == SearchFilterItemType.ICD || sfi.Type == SearchFilterItemType.FullTextSearch) {
                                // The array is rebuilt for each value, and the values keep the
                                // order of the filter items.
                                if(!getPackages.icd_orlist.IsNullOrEmpty()) {
                                    List<string> temp = new List<string>(getPackages.icd_orlist);
                                    temp.Add(sfi.Value);
                                    getPackages.icd_orlist = temp.ToArray();
                                } else {
                                    getPackages.icd_orlist = new string[] { sfi.Value };
                                }
                                if(sfi.Type == SearchFilterItemType.FullTextSearch) {
                                    getPackages.fulltextsearch = 1;
                                }
                            }
                        }
                    }

                    // Paging uses the caller's PageSize. maxPage is taken from the first page that
                    // reports one and is not raised afterwards, unlike the indication loop, which
                    // keeps the largest value.
                    int page = -1;
                    if(r.UsePaging) {
                        getPackages.pagesize = r.PageSize;
                        int maxPage = -1;

                        page = 1;

                        while(page == 1 || (page <= maxPage)) {
                            getPackages.page = page;
                            int tempPage = -1;
                            // A PageSize of zero or less gives a maxPage of -1, so only page 1 is
                            // fetched.
                            List<PackageData> tempResult = this.getAndConvertPackagesFromGALRAVIO(getPackages, useWCFServiceInsteadOfREST, r, alwaysFetchARVAndAMR, out tempPage);

                            if(maxPage == -1 && tempPage > 0) {
                                maxPage = tempPage;
                            }

                            if(tempResult != null) {
                                foreach(PackageData pdata in tempResult) {

                                    // With no filter data every package passes; otherwise a
                                    // package must pass both MatchesFilterData and
                                    // r.MatchesPackageSize for its Size.
                                    if(!r.HasFilterData || (r.HasFilterData && this.MatchesFilterData(pdata, r) && (r.MatchesPackageSize(pdata.Size)))) {
                                        result.Add(pdata);
                                    }
                                }
                            }

                            page++;
                        }
                    } else {
                        int tempPage = -1;
                        List<PackageData> tempResult = this.getAndConvertPackagesFromGALRAVIO(getPackages, useWCFServiceInsteadOfREST, r, alwaysFetchARVAndAMR, out tempPage);
                        if(tempResult != null) {
                            foreach(PackageData pdata in tempResult) {
                                if(!r.HasFilterData || (r.HasFilterData && this.MatchesFilterData(pdata, r) && (r.MatchesPackageSize(pdata.Size)))) {
                                    result.Add(pdata);
                                }
                            }
                        }
                    }
                } catch(Exception ex1) {
                    throw ex1;
                }
            }

            return result;
        }

        /// <summary>
        /// For a MonoAgentComplete request, accepts a package only when it has exactly one agent
        /// whose molecule equals the requested agent, ignoring case. Every other request type
        /// passes.
        /// </summary>
        private bool CheckMonosuche(PackageDataRequest r, PackageData pd) {
            if(r.RequestType == PackagaDataRequestType.MonoAgentComplete) {
                return pd.Agents != null && pd.Agents.Count == 1 && String.Compare(pd.Agents[0].Molecule, r.Agent, true) == 0;
            } else {
                return true;
            }
        }

        /// <summary>
        /// Looks up molecules by name over REST. A single hit is returned whatever its name. With
        /// several hits only an exact case-insensitive name match counts, and the first such match
        /// wins. No hit, or several hits without an exact match, gives -1, which getPackages turns
        /// into an ArgumentException.
        /// </summary>
        private int getSingleMoleculeID(string moleculeName) {
            getMoleculesRequest request = new getMoleculesRequest() {
                licensekey = GALRAVIOService._LicenseKey,
                username = GALRAVIOService._UserName,
                language = GALRAVIOService._DisplayLanguage,
                access = "offline",
                name = moleculeName,
                moleculetype = "active"
            };

            getMoleculesResponse response = new getMoleculesResponse();
            GALRAVIO.PPS.moleculeResponse moleResponse = (moleculeResponse)this.GetRestData("getMolecules", request, typeof(moleculeResponse));
            if(moleResponse != null && moleResponse.MOLECULE != null &&  moleResponse.MOLECULE.Length >= 1) {

                if(moleResponse.MOLECULE.Length > 1) {
                    foreach (MOLECULE molecule in moleResponse.MOLECULE) {
                        if (molecule.NAME.ToLower() == moleculeName.ToLower()) {
                            return molecule.ID;
                        }
                    }
                } else {
                    return moleResponse.MOLECULE[0].ID;
                }
            }
            return -1;
        }

        /// <summary>
        /// Normalises the agent string before splitting: "%%" becomes a comma, a single "%" becomes
        /// a space, and then commas, semicolons and plus signs separate names. Example: "A%%B%C"
        /// becomes "A,B C" and splits into "A" and "B C". Each non-blank trimmed name costs one
        /// REST lookup. A name with several hits adds every exact case-insensitive match, and a
        /// name without any adds nothing, so the array length need not equal the name count.
        /// </summary>
        private int[] getMoleculeIDs(string moleculeNames) {
            if(!String.IsNullOrEmpty(moleculeNames)) {
                List<int> molids = new List<int>();
                string[] names = moleculeNames.Replace("%%", ",").Replace("%", " ").Split(new char[] { ',', ';', '+' });
                foreach(string name in names) {
                    string trimmedName = name.Trim();
                    if(trimmedName.Length > 0) {
                        getMoleculesRequest request = new getMoleculesRequest() {
                            licensekey = GALRAVIOService._LicenseKey,
                            username = GALRAVIOService._UserName,
                            language = GALRAVIOService._DisplayLanguage,
                            access = "offline",
                            name = trimmedName,
                            moleculetype = "active"
                        };

                        getMoleculesResponse response = new getMoleculesResponse();
                        GALRAVIO.PPS.moleculeResponse moleResponse = (moleculeResponse)this.GetRestData("getMolecules", request, typeof(moleculeResponse));
                        if(moleResponse != null && moleResponse.MOLECULE != null &&  moleResponse.MOLECULE.Length >= 1) {

                            if(moleResponse.MOLECULE.Length > 1) {
                                foreach (MOLECULE molecule in moleResponse.MOLECULE) {
                                    if (molecule.NAME.ToLower() == trimmedName.ToLower()) {
                                        molids.Add(molecule.ID);
                                    }
                                }
                            } else {
                                molids.Add(moleResponse.MOLECULE[0].ID);
                            }

                        }
                    }
                }
                return molids.ToArray();
            } else return new int[0];
        }

        /// <summary>
        /// Fetches one page and converts every returned package, then skips repeats of a PZN
        /// already in the list and packages whose norm size is KTP or NotAffected. Conversion,
        /// including its company and document calls, happens before these checks, so skipped
        /// packages still cost those calls. When paging, maxPage is reported as COUNT / pagesize +
        /// 1.
        /// </summary>
        private List<PackageData> getAndConvertPackagesFromGALRAVIO(getPackagesRequest gp, bool useWCFServiceInsteadOfRest, PackageDataRequest r, bool alwaysFetchARVAndAMR, out int maxPage) {
            List<PackageData> pdList = new List<PackageData>();

            getPackagesResponse packages = null;
            if(useWCFServiceInsteadOfRest) {
                packages = NewService.getPackages(gp);
            } else {
                packages = new getPackagesResponse();
                // The REST reply is wrapped in a new response object so both paths are read the
                // same way. A null REST result leaves @return null and yields an empty list.
                packages.@return = (packageResponse)this.GetRestData("getPackages", gp, typeof(packageResponse));
            }
            maxPage = -1;
            if(packages != null && packages.@return != null && packages.@return.COUNT > 0) {
                packageResponse pr = packages.@return;
                if(gp.pagesize > 0) {
                    // Example: a COUNT of 120 with pagesize 50 gives 120 / 50 + 1 = 3 pages.
                    maxPage = (packages.@return.COUNT / gp.pagesize) + 1;
                }

                List<THINPRODUCT> thinProducts = null;
                foreach(PACKAGE pp in pr.PPACKAGE) {

                    PackageData pd = this.getPackageDataFromGALRAVIOPackage(r, pp, pr, thinProducts);

                    // Compares against PCN values already collected in this page's list. A package
                    // without a PZN is never treated as a repeat.
                    if(!String.IsNullOrEmpty(pp.PZN) && pdList.Exists((PackageData p) => { return p.PCN.Equals(pp.PZN); })) {
                        continue;
                    }

                    if(pd.NormSize == PackageNormsize.KTP || pd.NormSize == PackageNormsize.NotAffected) {
                        continue;
                    }

                    // COUNT is the server's total, not the length of this page, so the detail pass
                    // below runs only when the whole search found a single package.
                    if(packages.@return.COUNT == 1) {
                        if(pd.HasAMRMessages || pd.IsOnExceptionList) {
                            // AMR data is fetched only when the converted package reports AMR
                            // messages or exception-list membership, and it is merged only when
                            // the reply holds entries.
                            getAMRResponse amr = this.GetAMR(pd.PackageId, pd.ProductId, pd.PCN);
                            if(amr != null && amr.@return != null && amr.@return.COUNT > 0) {
                                CatalogFacade.SetData(pd, amr);
                            }
                        }

                        getARVRequest gar = new getARVRequest();
                        gar.licensekey = GALRAVIOService._LicenseKey;
                        gar.username = GALRAVIOService._UserName;
                        gar.language = GALRAVIOService._DisplayLanguage;
                        gar.lanr = r.LANR;
                        gar.bsnr = r.BSNR;
                        // The original PZN is preferred over the package's own PZN for the ARV
                        // lookup.
                        if(!String.IsNullOrEmpty(pp.PZN_ORIGINAL)) {
                            gar.pzn = pp.PZN_ORIGINAL;
                        } else if(!String.IsNullOrEmpty(pp.PZN)) {
                            gar.pzn = pp.PZN;
                        }

                        pd.ARVEntries = this.getARV(gar, false);
                        // This must stay after getPackageDataFromGALRAVIOPackage, which set
                        // HasCompleteData to true. Without the letters the package is marked
                        // incomplete again.
                        if(r.GetBriefe) {
                            pd.BlaueUndRoteHandBriefe = this.getBriefe(pd.ProductId);
                        } else {
                            pd.HasCompleteData = false;
                        }
                    }
                    pdList.Add(pd);
                }
            }
            return pdList;
        }

        /// <summary>
        /// Collects non-empty PZNs in reply order, and only when COUNT is both flagged specified
        /// and positive.
        /// </summary>
        private List<string> gePZNListFromResult(packageResponse ppresp) {
            List<string> result = new List<string>();
            if(ppresp.COUNTSpecified && ppresp.COUNT > 0) {
                foreach(PACKAGE pp in ppresp.PPACKAGE) {
                    if(!string.IsNullOrEmpty(pp.PZN)) {
                        result.Add(pp.PZN);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Fills the PackageData through CatalogFacade with four catalog dictionaries. Company
        /// details are added when the request asks for them or when the reply holds a single
        /// package. For a single-package reply, documents are added too and the data is marked
        /// complete. The company lookup needs COMPANYID to be specified and uses the first company
        /// returned.
        /// </summary>
        private PackageData getPackageDataFromGALRAVIOPackage(PackageDataRequest r, PACKAGE pp, packageResponse pr, List<THINPRODUCT> thinProducts) {

            PackageData pd = new PackageData();

            // The four dictionaries are looked up again for each package, and each lookup takes
            // the catalog-cache lock.
            CatalogFacade.SetData(pd, pp, this.GetGALRAVIOCachedCatalogData("PRODUCTSIGN"), this.GetGALRAVIOCachedCatalogData("PACKAGENORMSIZE"), this.GetGALRAVIOCachedCatalogData("DISCOUNTAGREEMENT"), this.GetGALRAVIOCachedCatalogData("SALESSTATUS"));

            // Companyinfo
            if((r.CompanyDetails || pr.PPACKAGE.Length == 1) && pp.COMPANYIDSpecified) {
                getCompaniesRequest gcr = new getCompaniesRequest();
                gcr.licensekey = GALRAVIOService._LicenseKey;
                gcr.username = GALRAVIOService._UserName;
                gcr.language = GALRAVIOService._DisplayLanguage;
                gcr.companyid_orlist = new int[] { pp.COMPANYID };
                // Company details always go over WCF, even when the package search itself used
                // REST.
                getCompaniesResponse comp = NewService.getCompanies(gcr);
                if(comp != null && comp.@return != null && comp.@return.COUNT > 0) {
                    CatalogFacade.SetData(pd, comp.@return.COMPANY[0]);
                }
            }

            if(pr.PPACKAGE.Length == 1) {

                getDocumentsResponse docs = null;
                // Re-imports are looked up with product ID 0 and the original PZN, or the
                // converted PCN when PZN_ORIGINAL is null, so GetDocument takes its PZN branch.
                // Other packages use their own product ID and PCN.
                if(!pd.IsReImport) {
                    docs = this.GetDocument(pd.ProductId, pd.PCN, "", true, "BI", false);
                } else {
                    docs = this.GetDocument(0, pr.PPACKAGE[0].PZN_ORIGINAL != null ? pr.PPACKAGE[0].PZN_ORIGINAL : pd.PCN, "", true, "BI", false);
                }
                CatalogFacade.SetData(pd, docs);
                pd.HasCompleteData = true;
            }

            if(!thinProducts.IsNullOrEmpty()) {
                CatalogFacade.SetData(pd, thinProducts);
            }
            return pd;
        }

        #region Product

        /// <summary>
        /// Builds an ARV request from the practice and doctor numbers and the request's single PCN,
        /// or the first of Pcns when Pcn is empty, and passes it to getARV with its default REST
        /// path.
        /// </summary>
        private ARVEntries getARV(PackageDataRequest r) {
            getARVRequest gar = new getARVRequest();
            gar.licensekey = GALRAVIOService._LicenseKey;
            gar.username = GALRAVIOService._UserName;
            gar.language = GALRAVIOService._DisplayLanguage;
            gar.lanr = r.LANR;
            gar.bsnr = r.BSNR;

            if(!String.IsNullOrEmpty(r.Pcn)) {
                gar.pzn = r.Pcn;
            } else if(r.Pcns.Count > 0) {
                gar.pzn = r.Pcns[0];
            }
            return this.getARV(gar);
        }

        /// <summary>
        /// Makes two calls for one product, red-hand letters first and blue-hand letters second,
        /// and concatenates them in that order. Dates are parsed with DateTime.Parse under the
        /// current culture, so a document_date that does not parse throws out of this method.
        /// </summary>
        private List<BlaueRoteHandBrief> getBriefe(int Productid, bool useWCFService = false) {
            List<BlaueRoteHandBrief> allBriefe = new List<BlaueRoteHandBrief>();
            getRoteHandBriefeRequest gbh = this.buildRoteHandBriefeRequest(new List<int>() { Productid });
            getRoteHandBriefeResponse bResp = null;
            if(useWCFService) {
                bResp = NewService.getRoteHandBriefe(gbh);
            } else {
                gbh.licensekey = null;
                gbh.username = null;
                gbh.language = null;
                bResp = new getRoteHandBriefeResponse();
                bResp.@return = (roteHandBriefeResponse)this.GetRestData("rote-hand-briefe", gbh, typeof(roteHandBriefeResponse));
            }
            if(bResp != null && bResp.@return != null && bResp.@return.rote_hand_briefe != null && bResp.@return.rote_hand_briefe.Length > 0) {

                foreach(roteHandBrief roteHBrief in bResp.@return.rote_hand_briefe) {
                    BlaueRoteHandBrief brief = new BlaueRoteHandBrief();
                    brief.BriefTyp = BriefType.RoteHand;

                    brief.ProductId = roteHBrief.productid;
                    brief.UuId = roteHBrief.uuid;
                    if(!String.IsNullOrEmpty(roteHBrief.document_date)) {
                        brief.Document_Date = DateTime.Parse(roteHBrief.document_date);
                    }
                    brief.Id = roteHBrief.id;
                    brief.Name = roteHBrief.name;
                    brief.Source_Name = roteHBrief.source_name;
                    brief.Target_Group = roteHBrief.target_group;
                    allBriefe.Add(brief);
                }
            }

            getBlaueHandBriefeRequest gbbh = this.buildBlaueHandBriefeRequest(new List<int>() { Productid });
            getBlaueHandBriefeResponse bbResp = null;
            if(useWCFService) {
                bbResp = NewService.getBlaueHandBriefe(gbbh);
            } else {
                gbbh.licensekey = null;
                gbbh.username = null;
                gbbh.language = null;
                bbResp = new getBlaueHandBriefeResponse();
                bbResp.@return = (blaueHandBriefeResponse)this.GetRestData("blaue-hand-briefe", gbbh, typeof(blaueHandBriefeResponse));
            }
            if(bbResp != null && bbResp.@return != null && bbResp.@return.blaue_hand_briefe != null && bbResp.@return.blaue_hand_briefe.Length > 0) {
                foreach(blaueHandBrief blaueHBrief in bbResp.@return.blaue_hand_briefe) {
                    BlaueRoteHandBrief brief = new BlaueRoteHandBrief();
                    brief.BriefTyp = BriefType.BlaueHand;

                    brief.ProductId = blaueHBrief.productid;
                    brief.UuId = blaueHBrief.uuid;
                    if(!String.IsNullOrEmpty(blaueHBrief.document_date)) {
                        brief.Document_Date = DateTime.Parse(blaueHBrief.document_date);
                    }
                    brief.Id = blaueHBrief.id;
                    brief.Name = blaueHBrief.name;
                    brief.Source_Name = blaueHBrief.source_name;
                    brief.Target_Group = blaueHBrief.target_group;
                    allBriefe.Add(brief);
                }
            }
            return allBriefe;
        }

        /// <summary>
        /// Downloads a letter file by UUID from the REST path for its type, without the servlet
        /// form. Any non-OK status or error gives null.
        /// </summary>
        public byte[] GetBHRHBriefDocument(string UuId, BriefType TypeOfBrief) {
            byte[] retVal = null;
            // Every type other than BlaueHand selects the red-hand path.
            string methodName = TypeOfBrief == BriefType.BlaueHand ? "blaue-hand-briefe" : "rote-hand-briefe";
            string parameters = "file/" + UuId;
            retVal = this.getBinaryDataFromRest(methodName, parameters, false);
            return retVal;
        }

        /// <summary>
        /// Returns null for a null or empty ID list. The request is sorted by KBV and sets no
        /// credentials or language.
        /// </summary>
        private getRoteHandBriefeRequest buildRoteHandBriefeRequest(List<int> productIds) {
            getRoteHandBriefeRequest result = new getRoteHandBriefeRequest();
            if(EnumerableExtensions.IsNullOrEmpty(productIds)) {
                return null;
            }
            result.productid_orlist = productIds.ToArray();
            result.sortorder = "KBV";
            return result;
        }

        private getBlaueHandBriefeRequest buildBlaueHandBriefeRequest(List<int> productIds) {
            getBlaueHandBriefeRequest result = new getBlaueHandBriefeRequest();
            if(EnumerableExtensions.IsNullOrEmpty(productIds)) {
                return null;
            }
            result.productid_orlist = productIds.ToArray();
            result.sortorder = "KBV";
            return result;
        }

        #endregion

        /// <summary>
        /// Converts every ARV record into an ARVEntry. Nested condition, detail, document, hint and
        /// alternative-package parts are copied only where present, and numeric and date fields
        /// only when flagged specified, so unflagged values keep the entry's defaults. REST is the
        /// default path here.
        /// </summary>
        private ARVEntries getARV(getARVRequest ga, bool useWCFService = false) {
            ARVEntries result = new ARVEntries();
            getARVResponse gar = null;
            if(useWCFService) {
                gar = NewService.getARV(ga);
            } else {
                ga.licensekey = null;
                ga.username = null;
                ga.language = null;
                gar = new getARVResponse();
                gar.@return = (arvResponse)this.GetRestData("getARV", ga, typeof(arvResponse));
            }
            if(gar != null && gar.@return != null && gar.@return.ARV != null && gar.@return.ARV.Length > 0) {
                foreach(ARV arv in gar.@return.ARV) {
                    // Every entry carries the request's PZN. When
                    // getAndConvertPackagesFromGALRAVIO used PZN_ORIGINAL, that can differ from
                    // the package's PCN.
                    ARVEntry entry = new ARVEntry(ga.pzn);
                    if(arv.CREATE_DATESpecified) {
                        entry.Created = arv.CREATE_DATE;
                    }
                    if(arv.CONDITION_LIST != null && arv.CONDITION_LIST.Length > 0) {
                        foreach(ARVCONDITION c in arv.CONDITION_LIST) {
                            ARVCondition condition = new ARVCondition();
                            if(c.INCLUSION_FLAGSpecified) {
                                // Any positive INCLUSION_FLAG counts as inclusion, while the
                                // pharmaceutical-form flags above require exactly 1.
                                condition.Inclusion = (c.INCLUSION_FLAG > 0);
                            }
                            if(c.CONDITION_AGE_MAXSpecified) {
                                condition.Max = c.CONDITION_AGE_MAX;
                            }
                            if(c.CONDITION_AGE_MINSpecified) {
                                condition.Min = c.CONDITION_AGE_MIN;
                            }
                            condition.Unit = c.CONDITION_AGE_UNIT;
                            condition.Sex = c.CONDITION_SEX;

                            entry.ARVConditions.Add(condition);
                        }
                    }
                    if(arv.DETAIL != null) {
                        if(arv.DETAIL.QUOTE_DDDSpecified) {
                            entry.ARVDetail.DDD = arv.DETAIL.QUOTE_DDD;
                        }
                        if(arv.DETAIL.QUOTE_GROSSSpecified) {
                            entry.ARVDetail.Gross = arv.DETAIL.QUOTE_GROSS;
                        }
                        if(arv.DETAIL.QUOTE_PRESCRIPTIONSpecified) {
                            entry.ARVDetail.Prescription = arv.DETAIL.QUOTE_PRESCRIPTION;
                        }
                        if(arv.DETAIL.TARGETPRICESpecified) {
                            entry.ARVDetail.TargetPrice = arv.DETAIL.TARGETPRICE;
                        }
                    }
                    if(arv.DOCUMENT_LIST != null && arv.DOCUMENT_LIST.Length > 0) {
                        foreach(ARVDOCUMENT d in arv.DOCUMENT_LIST) {
                            ARVDocument doc = new ARVDocument();
                            doc.FileName = d.FILENAME;
                            doc.Name = d.NAME;
                            if(d.SEQUENCEIDSpecified) {
                                doc.SeqNo = d.SEQUENCEID;
                            }
                            entry.ARVDocuments.Add(doc);
                        }
                    }
                    if(arv.HINT != null) {
                        entry.ARVHint.Text = arv.HINT.TEXT;
                        if(arv.HINT.LINKS != null && arv.HINT.LINKS.Length > 0) {
                            foreach(ARVHINTLINK l in arv.HINT.LINKS) {
                                ARVHintLink link = new ARVHintLink();

                                link.ATCCode = l.ATCCODE;
                                link.Description = l.DESCRIPTION;
                                if(l.CATEGORY != null) {
                                    link.Category.Description = l.CATEGORY.DESCRIPTION;
                                    if(l.CATEGORY.FILEIDSpecified) {
                                        link.Category.FileId = l.CATEGORY.FILEID;
                                    }
                                    if(l.CATEGORY.IDSpecified) {
                                        link.Category.Id = l.CATEGORY.ID;
                                    }
                                    link.Category.Name = l.CATEGORY.NAME;
                                }
                                entry.ARVHint.Links.Add(link);
                            }
                        }
                    }
                    if(arv.ARVTYPE != null) {
                        entry.ARVType.Alternative = arv.ARVTYPE.HINT_ALTERNATIVE;
                        entry.ARVType.NoAlternative = arv.ARVTYPE.HINT_NOALTERNATIVE;
                        entry.ARVType.Name = arv.ARVTYPE.NAME;
                    }
                    // Alternatives are read only when PACKAGECOUNT is flagged and positive. Each
                    // nested PACKAGE is filled through CatalogFacade with the same four catalog
                    // dictionaries as in package search.
                    if(arv.ALTERNATIVEPACKAGEGROUP != null && arv.ALTERNATIVEPACKAGEGROUP.PACKAGECOUNTSpecified && arv.ALTERNATIVEPACKAGEGROUP.PACKAGECOUNT > 0) {
                        foreach(ARVPACKAGE pack in arv.ALTERNATIVEPACKAGEGROUP.PACKAGE_LIST) {
                            ARVPackage p = new ARVPackage();
                            if(pack.DDDAMOUNTSpecified) {
                                p.DDDAmount = pack.DDDAMOUNT;
                            }
                            if(pack.PACKAGEIDSpecified) {
                                p.PackageId = pack.PACKAGEID;
                            }
                            p.PCN = pack.PZN;
                            if(pack.PACKAGE != null) {
                                CatalogFacade.SetData(p.Package, pack.PACKAGE, this.GetGALRAVIOCachedCatalogData("PRODUCTSIGN"), this.GetGALRAVIOCachedCatalogData("PACKAGENORMSIZE"), this.GetGALRAVIOCachedCatalogData("DISCOUNTAGREEMENT"), this.GetGALRAVIOCachedCatalogData("SALESSTATUS"));
                            }
                            entry.ARVAlternativePackageGroup.Packages.Add(p);
                        }
                    }
                    if(arv.VALIDFROMSpecified) {
                        entry.ValidFrom = arv.VALIDFROM;
                    }
                    if(arv.VALIDTOSpecified) {
                        entry.ValidTo = arv.VALIDTO;
                    }
                    result.Entries.Add(entry);
                }
            }
            return result;
        }

        #region Documents

        /// <summary>
        /// Finds the indication whose documents include this file name in the practice's tree, then
        /// downloads the indication document through GetBinary. When no indication matches, null is
        /// returned without a download.
        /// </summary>
        public byte[] GetARVDocument(ARVDocument document, string BSNR) {
            if(document == null) {
                throw new ArgumentNullException("document");
            }
            byte[] result = null;
            int? indicationID = FindIWWIndicationIDforArVDocument(document, BSNR);
            if(indicationID.HasValue) {
                string binaryTypeCode = "ARVINDICATIONDOCUMENT";
                // Example: indication 17 with SeqNo 2 gives the binary code "17-2".
                string binaryCode = indicationID.Value.ToString() + "-" + document.SeqNo.ToString();

                result = GetBinary(binaryTypeCode, binaryCode);
            }
            return result;
        }

        /// <summary>
        /// Empty arguments throw ArgumentNullException before any request is made.
        /// </summary>
        public byte[] GetAMRDocument(string RegulationTypeCode, string DocumentId) {
            if(string.IsNullOrEmpty(RegulationTypeCode)) {
                throw new ArgumentNullException("RegulationTypeCode");
            }
            if(string.IsNullOrEmpty(DocumentId)) {
                throw new ArgumentNullException("DocumentId");
            }

            byte[] result = null;
            // Example: regulation type code "4" gives the binary type code "REG4".
            string binaryTypeCode = "REG" + RegulationTypeCode;
            string binaryCode = DocumentId;

            result = GetBinary(binaryTypeCode, binaryCode);

            return result;
        }

        #endregion

        #region Substitution

        /// <summary>
        /// Runs one package search (REST, paged only if the request asks for it) and copies each
        /// found package, through CopyTo, into every partial package with the same non-empty PCN
        /// across all substitution results. Afterwards each matched partial's ATC list holds only
        /// the substitution's ATC, or is empty when that is null.
        /// </summary>
        public void getPackageDataFromPcn(PackageDataRequest r, List<SubstitutionResult> substitutionsResults) {
            if(r != null && r.Pcns != null && r.Pcns.Count > 0 && substitutionsResults != null && substitutionsResults.Count > 0) {
                List<PackageData> results = getPackages(r);
                if(results != null && results.Count > 0) {
                    PackageData fullData = null;
                    foreach(SubstitutionResult subResList in substitutionsResults) {
                        foreach(Substitution sub in subResList.Data) {
                            foreach(PackageData partialData in sub.Data) {
                                // Matches by exact, case-sensitive PCN equality; if several
                                // results share a PCN, the first one is used.
                                fullData = results.Find((PackageData m) => { return !String.IsNullOrEmpty(m.PCN) && !String.IsNullOrEmpty(partialData.PCN) && m.PCN.Equals(partialData.PCN); });
                                if(fullData != null) {
                                    fullData.CopyTo(partialData, true);
                                    partialData.ATCs.Clear();
                                    if(sub.ATC != null) partialData.ATCs.Add(new ATCCode(sub.ATC.Code, sub.ATC.Name));
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Older flat-list form: same search and copy, but the partial packages' ATC lists are left
        /// as CopyTo leaves them.
        /// </summary>
        [Obsolete]
        public void getPackageDataFromPcn(PackageDataRequest r, List<Substitution> substitutions) {
            if(r != null && r.Pcns != null && r.Pcns.Count > 0 && substitutions != null && substitutions.Count > 0) {
                List<PackageData> results = getPackages(r);
                if(results != null && results.Count > 0) {
                    PackageData fullData = null;
                    foreach(Substitution sub in substitutions) {
                        foreach(PackageData partialData in sub.Data) {
                            fullData = results.Find((PackageData m) => { return !String.IsNullOrEmpty(m.PCN) && !String.IsNullOrEmpty(partialData.PCN) && m.PCN.Equals(partialData.PCN); });
                            if(fullData != null) {
                                fullData.CopyTo(partialData, true);
                            }
                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Downloads from the therapyhintdocument path over plain HTTP, using the client's listen
        /// URI host and port, while the other URL builders use the endpoint address. The reply is
        /// read into memory 1,048,576 bytes at a time and then copied out byte by byte. An HTTP
        /// error status makes GetResponse throw, and nothing here catches it.
        /// </summary>
        public byte[] GetTherapyHintDocument(string fileName) {
            Uri endpoint = NewService.Endpoint.ListenUri;
            StringBuilder sb = new StringBuilder();
            sb.Append("http://");
            sb.Append(endpoint.Host);
            sb.Append(":");
            sb.Append(endpoint.Port);
            sb.Append("/therapyhintdocument?filename=");
            sb.Append(fileName);
            Uri fileUrl = new Uri(sb.ToString());
            // Create a new request to the above mentioned URL.
            HttpWebRequest api = (HttpWebRequest)WebRequest.Create(fileUrl);

            // Get the response.
            HttpWebResponse myHttpWebResponse = (HttpWebResponse)api.GetResponse();


            long total_size = 0;
            // Get the stream associated with the response.
            Stream receiveStream = null;
            MemoryStream pFile = new MemoryStream();
            try {
                receiveStream = myHttpWebResponse.GetResponseStream();


            int bufferSize = 1048576;
            byte[] buffer = new byte[bufferSize];
            bool exitLoop = false;
            while(!exitLoop) {
                int bytesRead = receiveStream.Read(buffer, 0, bufferSize);
                if(bytesRead == 0) {
                    exitLoop = true;
                    break;
                }

                total_size += bytesRead;
                pFile.Write(buffer, 0, bytesRead);

            }

            } finally {
                if(receiveStream != null) {
                    receiveStream.Close();
                }
                myHttpWebResponse.Close();
            }

            byte[] barrImg = new byte[pFile.Length];
            pFile.Seek(0, System.IO.SeekOrigin.Begin);
            for(long i = 0; i < pFile.Length; i++) {
                barrImg[i] = Convert.ToByte(pFile.ReadByte());
            }
            return barrImg;
        }

        #region BarcodeOrQrCode

        /// <summary>
        /// Sends the URL-encoded XML carrier block as content, with binary type PDF, to the
        /// GetMPBinary servlet. Any failure returns null.
        /// </summary>
        public byte[] GetBMPBinary(string xmlCarrierBlock) {
            string parameters = "binarytypecode=PDF&content=" + HttpUtility.UrlEncode(xmlCarrierBlock);
            return this.getBinaryDataFromRest("GetMPBinary", parameters, true);
        }

        #endregion

        /// <summary>
        /// Builds one of two URL shapes on the client endpoint's host and port. The servlet form
        /// puts the user name and then the license key in the query string before the caller's
        /// parameters. The REST form puts the license key and then the user name as path segments,
        /// followed by the parameters. Parameters are appended as given, so callers encode them
        /// themselves. Every exception and every non-OK status become null.
        /// </summary>
        private byte[] getBinaryDataFromRest(string methodName, string parameters, bool useServlet) {
            StringBuilder sb = new StringBuilder();
            sb.Append("http://");
            sb.Append(NewService.Endpoint.Address.Uri.Host);
            sb.Append(":");
            sb.Append(NewService.Endpoint.Address.Uri.Port);
            if(useServlet) {
                sb.Append("/");
                sb.Append(methodName);
                sb.Append("?username=");
                sb.Append(GALRAVIOService._UserName);
                sb.Append("&licensekey=");
                sb.Append(GALRAVIOService._LicenseKey);
                sb.Append("&");
                sb.Append(parameters);
            } else {
                sb.Append("/rest/pharmindexv2/");
                sb.Append(methodName);
                sb.Append("/");
                sb.Append(GALRAVIOService._LicenseKey);
                sb.Append("/");
                sb.Append(GALRAVIOService._UserName);
                sb.Append("/");
                sb.Append(parameters);
            }

            var request = WebRequest.Create(sb.ToString()) as HttpWebRequest;
            byte[] value = null;
            try {
                using(var response = request.GetResponse() as HttpWebResponse) {
                    // Only 200 OK counts; any other status that GetResponse did not already raise
                    // gives null.
                    if(response.StatusCode != HttpStatusCode.OK) {
                        return null;
                    } else {
                        using(Stream responseStream = response.GetResponseStream()) {
                            MemoryStream memStream = new MemoryStream();
                            responseStream.CopyTo(memStream);
                            value = memStream.ToArray();
                        }
                    }
                }
            } catch {
                return null;
            }
            return value;
        }

        /// <summary>
        /// Example: GetARVDocument's call yields
        /// binarytypecode=ARVINDICATIONDOCUMENT&amp;binarycode=17-2. Neither value is encoded here.
        /// </summary>
        public byte[] GetBinary(string binaryTypeCode, string binaryCode) {
            string parameters = "binarytypecode=" + binaryTypeCode + "&binarycode=" + binaryCode;
            return this.getBinaryDataFromRest("GetBinary", parameters, true);
        }

        #region Documents

        /// <summary>
        /// When getSPC is set, asks for the SPC document type first and falls back to the requested
        /// type only if that call throws. If a reply then has no DOCUMENT array, or its first
        /// document has no CATEGORY_LIST, it asks again for SPC and, on error, for the requested
        /// type. All errors are swallowed, so the result is null when every attempt failed.
        /// </summary>
        public getDocumentsResponse GetDocument(int productId, string pcn, string documentId, bool getSPC, string documentTypeCode = "BI", bool useWCFService = false) {
            getDocumentsResponse response = null;

            getDocumentsRequest request = new getDocumentsRequest();

            if(useWCFService) {
                request.licensekey = GALRAVIOService._LicenseKey;
                request.username = GALRAVIOService._UserName;
                request.language = GALRAVIOService._DisplayLanguage;
                request.access = "offline";
            }

            if(String.IsNullOrEmpty(documentTypeCode)) {
                // An empty documentTypeCode falls back to BI, which is also what the fallback
                // attempts below then ask for.
                documentTypeCode = "BI";
            }
            // A documentId that is not an integer is ignored instead of rejected.
            if(!String.IsNullOrEmpty(documentId)) {
                int result = -1;
                if(int.TryParse(documentId, out result)) {
                    request.documentid = result;
                }
            }

            request.documenttypecode = documentTypeCode;

            // A positive product ID is sent alone. Otherwise the PCN is sent, even when it is null
            // or empty.
            if(productId > 0) {
                request.productid = productId;
            } else {
                request.pzn = pcn;
            }

            request.contentfilter = 0;

            if(getSPC) {
                // only get SPC
                try {
                    // The request object is reused, so documenttypecode switches between attempts
                    // and keeps whatever value the last attempt set.
                    request.documenttypecode = "SPC";
                    if(useWCFService) {
                        response = NewService.getDocuments(request);
                    } else {
                        object r = this.GetRestData("getDocuments", request, typeof(documentResponse));
                        if(r != null) {
                            response = new getDocumentsResponse();
                            response.@return = (documentResponse)r;
                        }
                    }
                } catch {

                    // if no SPC available try the requested document type
                    try {
                        request.documenttypecode = documentTypeCode;
                        if(useWCFService) {
                            response = NewService.getDocuments(request);
                        } else {
                            object r = this.GetRestData("getDocuments", request, typeof(documentResponse));
                            if(r != null) {
                                response = new getDocumentsResponse();
                                response.@return = (documentResponse)r;
                            }
                        }

                    } catch {

                    }
                }
            } else {
                try {
                    if(useWCFService) {
                        response = NewService.getDocuments(request);
                    } else {
                        object r = this.GetRestData("getDocuments", request, typeof(documentResponse));
                        if(r != null) {
                            response = new getDocumentsResponse();
                            response.@return = (documentResponse)r;
                        }
                    }

                } catch {

                }

            }
            // fetch again if no documents or no categories are returned
            if(response != null && (response.@return.DOCUMENT == null ||
                                   (response.@return.DOCUMENT.Length > 0 && response.@return.DOCUMENT[0].CATEGORY_LIST == null))) {
                try {
                    request.documenttypecode = "SPC";
                    if(useWCFService) {
                        response = NewService.getDocuments(request);
                    } else {
                        object r = this.GetRestData("getDocuments", request, typeof(documentResponse));
                        if(r != null) {
                            response = new getDocumentsResponse();
                            response.@return = (documentResponse)r;
                        }
                    }

                } catch {
                    try {
                        request.documenttypecode = documentTypeCode;
                        if(useWCFService) {
                            response = NewService.getDocuments(request);
                        } else {
                            object r = this.GetRestData("getDocuments", request, typeof(documentResponse));
                            if(r != null) {
                                response = new getDocumentsResponse();
                                response.@return = (documentResponse)r;
                            }
                        }

                    } catch {

                    }
                }
            }
            return response;
        }

        #endregion

        #region ThinProduct

        public getThinProductsResponse GetThinProducts(List<string> PZNList,
            PackageDataRequest pdr,
            List<int> ProductIDList = null,
            List<int> PackageIDList = null) {

            getThinProductsResponse result = null;

            getThinProductsRequest request = new getThinProductsRequest();
            if(!EnumerableExtensions.IsNullOrEmpty(PZNList)) {
                request.pzn_orlist = PZNList.ToArray();
            }
            if(!EnumerableExtensions.IsNullOrEmpty(PackageIDList)) {
                request.packageid_orlist = PackageIDList.ToArray();
            }
            if(!EnumerableExtensions.IsNullOrEmpty(ProductIDList)) {
                request.productid_orlist = ProductIDList.ToArray();
            }
            request.bsnr = pdr.BSNR;
            request.lanr = pdr.LANR;
            request.insuranceiknr = pdr.IK;

            result = new getThinProductsResponse();
            result.@return = (thinProductResponse)this.GetRestData("getThinProducts", request, typeof(thinProductResponse));

            return result;
        }

        #endregion

        #region AMR

        public getAMRResponse GetAMR(int packageId, int productId, string pcn, bool useOldWCFService = false) {
            getAMRResponse response = null;

            getAMRRequest request = new getAMRRequest();
            if(useOldWCFService) {
                request.username = GALRAVIOService._UserName;
                request.licensekey = GALRAVIOService._LicenseKey;
                request.language = GALRAVIOService._DisplayLanguage;
            }

            request.regulationtypecode_orlist = new string[] { "1", "3", "4", "5", "7", "12", "101" };

            if(packageId > 0) {
                request.packageid = packageId;
            } else if(productId > 0) {
                request.productid = productId;
            } else {
                request.pzn = pcn;
            }

            try {
                if(useOldWCFService) {
                    response = NewService.getAMR(request);
                } else {
                    response = new getAMRResponse();
                    response.@return = (amrResponse)this.GetRestData("getAMR", request, typeof(amrResponse));
                }
            } catch {

            }

            return response;
        }

        #endregion

        #region Generic Catalog

        /// <summary>
        /// Serves a catalog from its static dictionary first and asks the service only when the
        /// cache yields nothing. Names missing from Catalogs give an empty list. An empty code
        /// means the catalog's roots. A given code returns its cached entry, or the result of a
        /// service lookup. Every entry returned is then cached and linked to its parent, and a
        /// parent missing from the batch is fetched by a recursive call.
        /// </summary>
        public List<CatalogEntry> GetCatalogEntries(string catalogName, string code, string name, int parentLevel = 0, int childLevel = 0, int fullTextSearch = 0, int onlyCount = -1) {
            // -1 is accepted as shorthand for one parent level.
            if(parentLevel == -1) {
                parentLevel = 1;
            }
            List<CatalogEntry> resultList = new List<CatalogEntry>();
            if(GALRAVIOService.NewService != null && !String.IsNullOrEmpty(catalogName)) {
                if((GALRAVIOService.Catalogs != null) &&
                    (GALRAVIOService.Catalogs.@return.COUNTSpecified) &&
                    (GALRAVIOService.Catalogs.@return.COUNT > 0) &&
                    (new List<CATALOG>(GALRAVIOService.Catalogs.@return.CATALOG).Exists((CATALOG p) => { return p.NAME_SHORT.Equals(catalogName); }))) {
                    Dictionary<string, CatalogEntry> cachedCatalog = this.GetGALRAVIOCachedCatalogData(catalogName);
                    CatalogEntry test = null;
                    string currentcode = code;
                    if(String.IsNullOrEmpty(code)) {
                        foreach(CatalogEntry c in cachedCatalog.Values) {
                            // An entry counts as a root only when it has no parent and Level 0.
                            if(!c.HasParent && c.Level == 0) {
                                resultList.Add(c);
                            }
                        }
                        // Changing code makes the service query below ask for $$$ROOT$$$, while
                        // currentcode keeps the empty input, so the clean-up at the end does not
                        // run for root requests.
                        code = "$$$ROOT$$$";
                    } else {
                        CatalogEntry temp = null;
                        if(GetFromCache(code, out temp, cachedCatalog)) {
                            resultList.Add(temp);
                        }
                    }

                    if(resultList.Count == 0) {
                        if(!String.IsNullOrEmpty(code)) {
                            // A 7-character code that is not cached is looked up by its first five
                            // characters instead. Example: such a miss queries its 5-character
                            // prefix and caches the reply, and the clean-up at the end then
                            // returns only the cached entry for the original 7-character code, or
                            // nothing.
                            if(code.Length == 7) {
                                // trim letzte
                                code = code.Substring(0, 5);
                            }
                        }
                    }
                    if(resultList.Count == 0) {
                        try {
                            getCatalogEntriesRequest request = new getCatalogEntriesRequest();
                            request.licensekey = GALRAVIOService._LicenseKey;
                            request.username = GALRAVIOService._UserName;
                            request.language = GALRAVIOService._DisplayLanguage;
                            request.fulltextsearch = fullTextSearch;
                            // Only the value 1 asks for a count; the default -1 and 0 both send
                            // false.
                            request.onlycount = onlyCount == 1;
                            request.catalogshortname = catalogName;
                            request.code = code;
                            request.name = name;
                            request.parents = parentLevel;
                            request.children = childLevel;


                            getCatalogEntriesResponse response = GALRAVIOService.NewService.getCatalogEntries(request);
                            if(response != null && response.@return.COUNTSpecified &&
                                response.@return.COUNT > 0 && response.@return.CATALOGENTRY != null &&
                                 response.@return.CATALOGENTRY.Length > 0) {

                                foreach(CATALOGENTRY catEntry in response.@return.CATALOGENTRY) {
                                    CatalogEntry resultEntry = new CatalogEntry(catEntry.CODE, catEntry.NAME, catEntry.UPPERCODE);
                                    // An entry whose reply has no PARENT object starts at level 0.
                                    // With a parent found in the cache, it sits one level below
                                    // that parent.
                                    if(catEntry.PARENT == null) {
                                        resultEntry.Level = 0;
                                    }

                                    // A PARENT object takes precedence over UPPERCODE for finding
                                    // the parent in the cache. When neither is cached, only a
                                    // PARENT object yields an uncached parent instance; an entry
                                    // known only by UPPERCODE is left without a parent for the
                                    // pass below.
                                    if(catEntry.PARENT != null || !string.IsNullOrEmpty(catEntry.UPPERCODE)) {
                                        test = null;
                                        if(catEntry.PARENT != null) {
                                            GetFromCache(catEntry.PARENT.CODE, out test, cachedCatalog);
                                        } else if(!string.IsNullOrEmpty(catEntry.UPPERCODE)) {
                                            GetFromCache(catEntry.UPPERCODE, out test, cachedCatalog);
                                        }

                                        if(test != null) {
                                            resultEntry.Parent = test;
                                            resultEntry.Level = (test.Level + 1);
                                            // The cached parent receives a simplified copy of the
                                            // child, not the entry itself.
                                            test.AddChildren(resultEntry.ConvertTo());
                                        } else if(catEntry.PARENT != null) {
                                            resultEntry.Parent = new CatalogEntry(catEntry.PARENT.CODE, catEntry.PARENT.NAME, catEntry.PARENT.UPPERCODE);
                                        }
                                    }

                                    // Child codes are attached only when childLevel is positive,
                                    // and only as simple entries; they are not cached.
                                    if(catEntry.CHILD_LIST != null &&
                                        catEntry.CHILD_LIST.Length > 0 &&
                                        childLevel > 0) {
                                        foreach(CATALOGENTRY childEntry in catEntry.CHILD_LIST) {
                                            resultEntry.AddChildren(new CatalogEntrySimple(childEntry.CODE, childEntry.NAME, childEntry.UPPERCODE));
                                        }
                                    }
                                    resultList.Add(resultEntry);
                                }
                            }
                        } catch(Exception ex2) {
                            // Service errors are written only to the debug output. The method then
                            // goes on with whatever the cache lookup found, usually an empty list.
                            Debug.Write(ex2.Message);
                        }
                    }

                    if(resultList.Count > 0) {
                        // for hack
                        test = null;
                        // add to cache
                        foreach(CatalogEntry c in resultList) {
                            GALRAVIOService.AddToCache(c, cachedCatalog);

                            // search for parent
                            if(!c.HasParent && c.Code.Length > 1 && !String.IsNullOrEmpty(c.ParentCode) && (test == null || !(c.ParentCode.Equals(test.Code)))) {
                                // hack when it doesn't come inside it must be search by WS
                                try {
                                    List<CatalogEntry> tempParent = GetCatalogEntries(catalogName, c.ParentCode, null, 0, 0, 0, 0);
                                    if(tempParent != null && tempParent.Count > 0) {
                                        CatalogEntry temp = null;
                                        if(GetFromCache(tempParent[0].Code, out temp, cachedCatalog)) {
                                            c.Parent = temp;
                                            c.Level = (temp.Level + 1);
                                        } else {
                                            // If the returned parent's code is still missing from
                                            // the cache, a new entry is cached for it, and one
                                            // more GetCatalogEntries call for that code runs
                                            // before the link is made.
                                            temp = new CatalogEntry(tempParent[0].Code, tempParent[0].Name, tempParent[0].ParentCode);
                                            AddToCache(temp, cachedCatalog);

                                            GetCatalogEntries(catalogName, temp.Code, null, 0, 0, 0, -1); // used to load children information

                                            c.Parent = temp;
                                            c.Level = (temp.Level + 1);
                                        }

                                        test = temp;
                                        test.AddChildren(c.ConvertTo());
                                    }
                                } catch(Exception ex1) {
                                    System.Diagnostics.Debug.Write(ex1.Message);
                                }
                            } else if((test != null) && (!String.IsNullOrEmpty(c.ParentCode) && c.ParentCode.Equals(test.Code))) {
                                // Entries whose ParentCode matches the last resolved parent are
                                // linked without a lookup, one level below it.
                                c.Parent = test;
                                c.Level = (test.Level + 1);
                                test.AddChildren(c.ConvertTo());
                            }
                        }

                        // Huge HACK ...
                        if(currentcode != code && !String.IsNullOrEmpty(currentcode)) {
                            resultList.Clear();
                            CatalogEntry test2 = null;
                            if(GetFromCache(currentcode, out test2, cachedCatalog)) {
                                resultList.Add(test2);
                            }
                        }


                    }
                }
            }
            return resultList;
        }

        #endregion

        /// <summary>
        /// Builds a URL from the WCF client's endpoint host and port, the fixed REST prefix, the
        /// function name, the license key and the user name. When a request object is given, it is
        /// appended as one URL-encoded JSON path segment. RESTMethods.CallJsonRestEndpoint performs
        /// the call and deserializes the reply into ReturnTypeToUse.
        /// </summary>
        private object GetRestData(string functionName, object parameterRequest, Type ReturnTypeToUse) {
            StringBuilder sb = new StringBuilder();
            sb.Append("http://");
            sb.Append(NewService.Endpoint.Address.Uri.Host);
            sb.Append(":");
            sb.Append(NewService.Endpoint.Address.Uri.Port);
            sb.Append("/rest/pharmindexv2/");
            sb.Append(functionName);
            sb.Append("/");
            sb.Append(GALRAVIOService._LicenseKey);
            sb.Append("/");
            sb.Append(GALRAVIOService._UserName);
            JsonSerializerSettings jsonSettings = new JsonSerializerSettings();
            jsonSettings.NullValueHandling = NullValueHandling.Ignore;
            // Besides nulls, this drops ints equal to 0 and bools equal to false, so for example
            // exactactivemoleculematch appears in the JSON only when it is true.
            jsonSettings.DefaultValueHandling = DefaultValueHandling.Ignore;
            if(parameterRequest != null) {
                sb.Append("/");
                string post = JsonConvert.SerializeObject(parameterRequest,
                                               Formatting.None,
                                               jsonSettings);
                // Renames that one property in the JSON text to the casing the endpoint is sent.
                post = post.Replace("exactactivemoleculematch", "exactActiveMoleculeMatch");
                sb.Append(HttpUtility.UrlEncode(post));
            }


            RESTRequest rr = new RESTRequest();
            rr.DateFormat = JsonConvertDateFormat.DefaultFormat;
            rr.FullRequest = sb.ToString();
            rr.ReturnTypeToUse = ReturnTypeToUse;

            return RESTMethods.CallJsonRestEndpoint(rr);
        }

        /// <summary>
        /// Skips filter items whose mapped request type equals the request's own type, since the
        /// server query already covered those. AND items are combined with &amp;&amp; and the loop
        /// stops at the first failure. Text comparisons are case-insensitive substring tests,
        /// except PCN, which is a case-sensitive substring test. Example: an AND item of type Atc
        /// with value "ab" passes a package whose AllATCCodes contains "AB".
        /// </summary>
        private bool MatchesFilterData(PackageData pd, PackageDataRequest r) {
            bool possibleMatch = true;

            if(r.HasFilterData) {
                foreach(SearchFilterItem sfi in r.Filter.Items.Items) {
                    if(sfi.Operator == SearchFilterItemOperator.AND) {
                        PackagaDataRequestType currentType = r.GetRequestType(sfi.Type);
                        if(currentType != r.RequestType) {
                            switch(currentType) {
                                case PackagaDataRequestType.AgentPartial: {
                                        possibleMatch = possibleMatch && (pd.Agents != null && pd.Agents.Exists((CompositionEntry p) => { return p.Molecule.ToLower().Contains(sfi.Value.ToLower()); }));
                                    }
                                    break;
                                case PackagaDataRequestType.MonoAgentComplete: {
                                        // Besides the substring match, the package must have
                                        // exactly one agent.
                                        possibleMatch = possibleMatch && (pd.Agents != null && pd.Agents.Exists((CompositionEntry p) => { return p.Molecule.ToLower().Contains(sfi.Value.ToLower()); }) && pd.Agents.Count == 1);
                                    }
                                    break;
                                case PackagaDataRequestType.Atc: {
                                        possibleMatch = possibleMatch && (pd.AllATCCodes.ToLower().Contains(sfi.Value.ToLower()));
                                    }
                                    break;
                                case PackagaDataRequestType.AtcName: {
                                        possibleMatch = possibleMatch && (pd.AllATCNames.ToLower().Contains(sfi.Value.ToLower()));
                                    }
                                    break;
                                case PackagaDataRequestType.CompanyName: {
                                        // A company filter also passes when the producer's name
                                        // contains the value.
                                        possibleMatch = possibleMatch && ((pd.CompanyName.ToLower().Contains(sfi.Value.ToLower())) ||
                                            ((pd.Producer != null) && pd.Producer.Name.ToLower().Contains(sfi.Value.ToLower())));
                                    }
                                    break;
                                case PackagaDataRequestType.PackageName: {
                                        possibleMatch = possibleMatch && (pd.Name.ToLower().Contains(sfi.Value.ToLower()));
                                    }
                                    break;
                                case PackagaDataRequestType.Pcn: {
                                        possibleMatch = possibleMatch && (pd.PCN.Contains(sfi.Value));
                                    }
                                    break;
                            }
                        }
                        if(!possibleMatch) {
                            break;
                        }
                    }
                }
                if(possibleMatch) {
                    foreach(SearchFilterItem sfi in r.Filter.Items.Items) {
                        if(sfi.Operator == SearchFilterItemOperator.OR) {
                            PackagaDataRequestType currentType = r.GetRequestType(sfi.Type);
                            if(currentType != r.RequestType) {
                                switch(currentType) {
                                    case PackagaDataRequestType.AgentPartial: {
                                            possibleMatch = possibleMatch || (pd.Agents != null && pd.Agents.Exists((CompositionEntry p) => { return p.Molecule.ToLower().Contains(sfi.Value.ToLower()); }));
                                        }
                                        break;
                                    case PackagaDataRequestType.MonoAgentComplete: {
                                            possibleMatch = possibleMatch || (pd.Agents != null && pd.Agents.Exists((CompositionEntry p) => { return p.Molecule.ToLower().Contains(sfi.Value.ToLower()); }) && pd.Agents.Count == 1);
                                        }
                                        break;
                                    case PackagaDataRequestType.Atc: {
                                            possibleMatch = possibleMatch || (pd.AllATCCodes.ToLower().Contains(sfi.Value.ToLower()));
                                        }
                                        break;
                                    case PackagaDataRequestType.AtcName: {
                                            possibleMatch = possibleMatch || (pd.AllATCNames.ToLower().Contains(sfi.Value.ToLower()));
                                        }
                                        break;
                                    case PackagaDataRequestType.CompanyName: {
                                            possibleMatch = possibleMatch || ((pd.CompanyName.ToLower().Contains(sfi.Value.ToLower())) ||
                                                ((pd.Producer != null) && pd.Producer.Name.ToLower().Contains(sfi.Value.ToLower())));
                                        }
                                        break;
                                    case PackagaDataRequestType.PackageName: {
                                            possibleMatch = possibleMatch || (pd.Name.ToLower().Contains(sfi.Value.ToLower()));
                                        }
                                        break;
                                    case PackagaDataRequestType.Pcn: {
                                            possibleMatch = possibleMatch || (pd.PCN.Contains(sfi.Value));
                                        }
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            return possibleMatch;
        }

        /// <summary>
        /// Never returns null: a catalog name not seen before gets a new empty dictionary
        /// registered under it, so later AddToCache calls fill that same instance. Readers of the
        /// returned dictionary do not take this lock.
        /// </summary>
        public Dictionary<string, CatalogEntry> GetGALRAVIOCachedCatalogData(string catalog) {
            Dictionary<string, CatalogEntry> catEntryList = null;
            GALRAVIOCatalogCacheKey key = new GALRAVIOCatalogCacheKey(catalog);
            lock(_CatalogCacheLock) {
                if(!GALRAVIOService.GALRAVIOCatalogCache.ContainsKey(key)) {
                    GALRAVIOService.GALRAVIOCatalogCache.Add(key, new Dictionary<string, CatalogEntry>());
                }
                catEntryList = GALRAVIOService.GALRAVIOCatalogCache[key];
            }
            return catEntryList;
        }

        #endregion

        #region General

        /// <summary>
        /// Rebuilds the full ATC cache through getDrugClassification and discards the list it
        /// returns.
        /// </summary>
        internal void FillCache() {
            this.getDrugClassification(null, null);
        }


        /// <summary>
        /// Leaves the shared client open to the calls of the other instances. Clears the package
        /// and ATC caches for all instances, but keeps Catalogs, the catalog caches and the light
        /// ATC cache. The finalizer calls this too, so collecting any undisposed instance has the
        /// same effects.
        /// </summary>
        public void Dispose() {
            if(!this._IsDisposed) {
                GALRAVIOService.GALRAVIOPackageCache.Clear();
                GALRAVIOService.ATCCodeCache.Clear();
                GC.SuppressFinalize(this);
                // Forces a full garbage collection on the first Dispose of each instance.
                GC.Collect();
                this._IsDisposed = true;
            }
        }

        ~GALRAVIOService() {
            this.Dispose();
        }

        #endregion

    }
}
