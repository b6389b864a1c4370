/*
 * Write-only status flags pushed to a view for the selected package; the interface offers no way
 * to read them back.
 */
namespace Dorrezo.Evlerio.Services.Medication.MedicationRebates.Contract
{
    public interface IPackageDataLookup
    {
        bool IsBTM { set; }
        bool IsNegative { set; }
        bool IsInPriscusList { set; }
        bool IsLifestyle { set; }
        bool IsOTC { set; }
        bool IsOutOfSale { set; }
    }
}
