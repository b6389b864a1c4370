/*
 * One counted group: a Schein type, an insurant type and its total, with ScheinTypeText giving the
 * type's display text.
 */
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;

namespace Dorrezo.Evlerio.Beo.Analyses.SmartObjects {
    public class ScheinListCountContainer {
        public ScheinType ScheinType {
            get;
            set;
        }

        public InsurantTypes InsurantType {
            get;
            set;
        }

        public int Total {
            get;
            set;
        }

        public string ScheinTypeText {
            get {
                return this.ScheinType.GetDisplayText();
            }
        }
    }
}
