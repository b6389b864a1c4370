// Written for this project: IEnumValueItems.Item returns an EnumValueItem, but the code holds
// neither its interface nor its class, and nothing calls a member of it. The IID is not in the
// code; the Guid below is this project's.
namespace CyriVik
{
    using System.Runtime.InteropServices;

    [ComImport]
    [Guid("59939AEE-269B-4534-89B6-526DC2AD93B9")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface EnumValueItem
    {
    }
}
