using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client.UI;

namespace Dorrezo.Evlerio.Module.ScheinManagement
{
    public partial class ScheinManagementService
    {
        /// <summary>
        /// Gets the valid values of field 4106 (Kostenträgerabrechnungsbereich): the KTABs the SDKV
        /// lists for the KV area (FK3116) in the quarter of dateInQuarter. When none is found the
        /// user is told and the list is empty.
        /// </summary>
        public List<Ktab> GetFK4106ValidValues(DateTime? FK4109, string FK4113, string FK3116, DateTime dateInQuarter, string ik, IWin32Window owner)
        {
            return GetFK4106ValidValues(FK3116, dateInQuarter, owner);
        }

        /// <summary>
        /// Gets the valid values of field 4106 for a DMP mark and a special group of persons (the
        /// card's values as numbers); the list is the SDKV's for the KV area and quarter.
        /// </summary>
        public List<Ktab> GetFK4106ValidValues(DateTime? FK4109, int DmpKennzeichen, int BesonderePersonengruppe, string FK3116, DateTime dateInQuarter, string ik, IWin32Window owner)
        {
            return GetFK4106ValidValues(FK3116, dateInQuarter, owner);
        }

        private List<Ktab> GetFK4106ValidValues(string FK3116, DateTime dateInQuarter, IWin32Window owner)
        {
            if (FK3116 == null)
            {
                throw new ArgumentNullException("FK3116");
            }
            var result = new List<Ktab>();
            var sdkvService = Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.ISdkvService>();
            if (sdkvService != null)
            {
                Ktab[] ktabs = sdkvService.GetValidKtabsForQuartal(FK3116, dateInQuarter, owner);
                if (ktabs != null)
                {
                    result.AddRange(ktabs);
                }
            }
            if (result.Count == 0)
            {
                MessageDialog.ShowWarning(owner as Control, SR.GetFK4106_NoValidValuesFound);
            }
            return result;
        }
    }
}
