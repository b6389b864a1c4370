/*
 * Tests whether an IV schein is present and carries an HZV context; a null schein yields false
 * instead of throwing, so callers may pass unchecked references.
 */
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Services.PropertyService.Common;

namespace Dorrezo.Evlerio.Module.Accounting.PracticeFee
{
	public class PracticeFeeHelper
	{
		internal static bool IsIvSchein(IvSchein schein)
		{
			return schein != null && schein.HasHZVContext;
		}
	}
}
