using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.ScheinManagement;

namespace Dorrezo.Evlerio.Module.ScheinManagement
{
    /// <summary>
    /// Excusiver Vergleich von Ktab-AG Kombinationen
    /// </summary>
    public class KtabAgCombination:IComparable<KtabAgCombination>, IComparer<KtabAgCombination>
    {
        #region Declaration
        private Ktab _internalKtab;
        private AbrechnungsGebiet _internalAg;
        #endregion

        #region Contructor
        /// <summary>
        /// Constructor, der Ktab sowie Abrechnungsgebiet setzt
        /// </summary>
        public KtabAgCombination(Ktab KtabTeil, AbrechnungsGebiet AgTeil)
            : this()
        {
            _internalKtab = KtabTeil;
            _internalAg = AgTeil;
        }

        public KtabAgCombination()
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Both parts are settable and feed the hash, so leave them unchanged while the instance is
        /// a key in a hashed collection.
        /// </summary>
        public AbrechnungsGebiet AbrechnungsGebietPart
        {
            get { return _internalAg; }
            set { _internalAg = value; }
        }

        public Ktab KtabPart
        {
            get { return _internalKtab; }
            set { _internalKtab = value; }
        }
        #endregion

        #region Implementation of Interface IComparable<KtabAgCombination>
        /// <summary>
        /// Excusiver Vergleichder KT+AG:
        /// 1. KtabAgCombination sind identisch, wenn AbrechnungsGebiet.guid sowie Ktab.guid identisch sind
        /// 2. KtabAgCombination sind ungleich, wenn AbrechnungsGebiet.guid gleich, aber Ktab.Guid nicht gleich ist
        /// 3. KtabAgCombination sind ungleich, wenn KtabPart.guid gleich, sind weil AbrechnungsGebiet.guid nicht gleich
        /// </summary>
        public int CompareTo(KtabAgCombination other)
        {
            // Zero only when both the billing area and the Ktab part match; Equals and Compare
            // rely on this. A null argument throws here.
            if(_internalAg==other.AbrechnungsGebietPart&&_internalKtab==other.KtabPart)
            {
                return 0;
            }
            else
            {
                if(_internalKtab!=other.KtabPart)
                {
                    return ((int)_internalKtab).CompareTo((int)other.KtabPart);
                }
  
            }
            return ((int)_internalAg).CompareTo((int)other.AbrechnungsGebietPart);
            
        }
        #endregion

        #region Implementation of Interface IComparer<KtabAgCombination>
        public int Compare(KtabAgCombination x, KtabAgCombination y)
        {
            // x must not be null.
            return x.CompareTo(y);
        }
        #endregion

        #region Overridden Methods
        public override bool Equals(object obj)
        {
            if(obj is KtabAgCombination)
            {
                // Matches exactly when both parts match. A null or a different type gives false
                // through the is check.
                return CompareTo((KtabAgCombination)obj) == 0;
            }
            return false;
        }

        public override int GetHashCode()
        {
            // The hash is 55 + Ktab value + 66 + area value, e.g. Ktab 3 and area 2 give 126.
            // Swapped values hash alike, and equality still tells them apart.
            int iResult = 0;
            iResult += 55;
            iResult += (int)KtabPart;// right now no problem since client id is pure base not hashed, if logic changes we have to modify here too if there is an problem
            iResult += 66;
            iResult += (int)AbrechnungsGebietPart;// right now no problem since client id is pure base not hashed, if logic changes we have to modify here too if there is an problem
            return iResult;
        }
        #endregion
    }
}
