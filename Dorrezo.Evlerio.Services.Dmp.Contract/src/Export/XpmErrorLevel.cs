/*
 * Outcome levels from OK (0) to Canceled (3). There is no NotSet member.
 */
namespace Dorrezo.Evlerio.Services.Dmp.Contract.Export
{
    public enum XpmErrorLevel
    {
        OK = 0,

        Warning = 1,

        Error = 2,

        Canceled = 3,

    }
}
