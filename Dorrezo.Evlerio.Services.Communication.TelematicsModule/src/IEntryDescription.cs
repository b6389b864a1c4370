/*
 * Declares a settable name-and-code pair describing a health record entry.
 */
namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule
{
    internal interface IEntryDescription
    {
        string Code { get; set; }
        string Name { get; set; }
    }
}
