namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract
{
    /// <summary>
    /// Writes a contract's accounting data; a contract lists its writers in IContract.AccountingWriters.
    /// </summary>
    public interface IAccountingWriter
    {
    }
}
