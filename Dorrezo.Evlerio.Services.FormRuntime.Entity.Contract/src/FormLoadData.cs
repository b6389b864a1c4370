namespace Dorrezo.Evlerio.Services.FormRuntime.Entity.Contract
{
    using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
    using Dorrezo.Fxr.Foundation;

    /// <summary>
    /// What the form entity service loads for a record: its form data, the template it was made
    /// with and the full reference as stored (the server side of LoadRecordByIdentityResponse).
    /// </summary>
    public class FormLoadData
    {
        public DataContext Data;

        public string Template;

        public ReferenceRecord FullRecord;

    }
}
