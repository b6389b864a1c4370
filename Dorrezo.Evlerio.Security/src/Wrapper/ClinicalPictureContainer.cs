/*
 * Stores clinical pictures and analysis contexts in two lists, each entry versioned by ValidFrom.
 * It answers lookups by code either for the newest version or for the version in force on a given
 * date. Add skips null and any entry whose code and ValidFrom already occur, so filling through
 * Add gives each code at most one entry per start date. The list setters bypass that check. Every
 * lookup collects the entries of a code, sorts them by ValidFrom and takes the last one.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    /// <summary>
    /// XmlSerializer uses the public parameterless constructor and the two list properties with
    /// setters.
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "ClinicalPictureContainer", Namespace="Dorrezo.Evlerio.Security.Wrapper")]
    [DebuggerDisplay("ClinicalPictureContainer-> ClinicalPictures: {_ClinicalPictures.Count}, ClinicalPictureAnalysesContexts: {_ClinicalPictureAnalysesContexts.Count}")]
    public class ClinicalPictureContainer
    {
        #region -member-

        private List<ClinicalPicture> _ClinicalPictures;
        private List<ClinicalPictureAnalysesContext> _ClinicalPictureAnalysesContexts;

        #endregion

        #region -constructor-
        /// <summary>
        /// Both lists start empty, so the methods can call into them without null checks unless a
        /// setter assigns null.
        /// </summary>
        public ClinicalPictureContainer()
        {
            _ClinicalPictures = new List<ClinicalPicture>();
            _ClinicalPictureAnalysesContexts = new List<ClinicalPictureAnalysesContext>();
        }
        #endregion

        #region -properties-

        public List<ClinicalPicture> ClinicalPictures
        {
            get { return _ClinicalPictures; }
            set { _ClinicalPictures = value; }
        }
        public List<ClinicalPictureAnalysesContext> ClinicalPictureAnalysesContexts
        {
            get { return _ClinicalPictureAnalysesContexts; }
            set { _ClinicalPictureAnalysesContexts = value; }
        }

        #endregion

        #region -methods-
        /// <summary>
        /// The duplicate key is Code plus ValidFrom; a second version of a code with a different
        /// ValidFrom is kept.
        /// </summary>
        public void Add(ClinicalPicture v)
        {
            if (v != null)
                if (!ClinicalPictures.Exists(delegate(ClinicalPicture p) { return p.Code.Equals(v.Code) && p.ValidFrom.Equals(v.ValidFrom); }))
                    ClinicalPictures.Add(v);
        }
        public void Add(ClinicalPictureAnalysesContext v)
        {
            if (v != null)
                if (!ClinicalPictureAnalysesContexts.Exists(delegate(ClinicalPictureAnalysesContext p) { return p.ContextCode.Equals(v.ContextCode) && p.ValidFrom.Equals(v.ValidFrom); }))
                    ClinicalPictureAnalysesContexts.Add(v);
        }

        /// <summary>
        /// True when some picture of the code has a ValidFrom on or before date.
        /// </summary>
        public bool ExistsPicture(string code, DateTime date)
        {
            return FindPictureBy(code, date) != null;
        }
        public bool ExistsContext(string code, DateTime date)
        {
            return FindContextBy(code, date) != null;
        }

        /// <summary>
        /// Returns the entry with the latest ValidFrom regardless of date, or null when the code is
        /// absent.
        /// </summary>
        public ClinicalPicture FindPictureBy(string code)
        {
            ClinicalPicture p = null;
            List<ClinicalPicture> codes = _ClinicalPictures.FindAll(delegate(ClinicalPicture pic) { return pic.Code.Equals(code); });
            if (codes != null && codes.Count > 0)
            {
                // remark: we should have found only one
                codes.Sort(delegate(ClinicalPicture p1, ClinicalPicture p2) { return DateTime.Compare(p1.ValidFrom, p2.ValidFrom); });
                p = codes[codes.Count - 1];
            }
            return p;
        }
        /// <summary>
        /// Returns the version in force on date, which is the entry with the latest ValidFrom not
        /// after it. Example: versions from day 10 and day 20 with date day 15 give the day-10
        /// entry; date day 5 gives null.
        /// </summary>
        public ClinicalPicture FindPictureBy(string code, DateTime date)
        {
            ClinicalPicture p = null;
            List<ClinicalPicture> codes = _ClinicalPictures.FindAll(delegate(ClinicalPicture pic) { return pic.Code.Equals(code) && pic.ValidFrom <= date; });
            if (codes != null && codes.Count > 0)
            {
                // A single match needs no sort.
                if (codes.Count > 1)
                    codes.Sort(delegate(ClinicalPicture p1, ClinicalPicture p2) { return DateTime.Compare(p1.ValidFrom, p2.ValidFrom); });
                p = codes[codes.Count - 1];
            }
            return p;
        }
        /// <summary>
        /// Applies the same newest-version rule to contexts, keyed by ContextCode.
        /// </summary>
        public ClinicalPictureAnalysesContext FindContextBy(string code)
        {
            ClinicalPictureAnalysesContext p = null;
            List<ClinicalPictureAnalysesContext> codes = _ClinicalPictureAnalysesContexts.FindAll(delegate(ClinicalPictureAnalysesContext pic) { return pic.ContextCode.Equals(code); });
            if (codes != null && codes.Count > 0)
            {
                // remark: we should have found only one
                if (codes.Count > 1)
                    codes.Sort(delegate(ClinicalPictureAnalysesContext p1, ClinicalPictureAnalysesContext p2) { return DateTime.Compare(p1.ValidFrom, p2.ValidFrom); });
                p = codes[codes.Count - 1];
            }
            return p;
        }
        /// <summary>
        /// Context counterpart of FindPictureBy(code, date), with the same on-or-before rule.
        /// </summary>
        public ClinicalPictureAnalysesContext FindContextBy(string code, DateTime date)
        {
            ClinicalPictureAnalysesContext p = null;
            List<ClinicalPictureAnalysesContext> codes = _ClinicalPictureAnalysesContexts.FindAll(delegate(ClinicalPictureAnalysesContext pic) { return pic.ContextCode.Equals(code) && pic.ValidFrom <= date; });
            if (codes != null && codes.Count > 0)
            {
                if (codes.Count > 1)
                    codes.Sort(delegate(ClinicalPictureAnalysesContext p1, ClinicalPictureAnalysesContext p2) { return DateTime.Compare(p1.ValidFrom, p2.ValidFrom); });
                p = codes[codes.Count - 1];
            }
            return p;
        }
        #endregion
    }
}
