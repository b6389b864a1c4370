namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    /// <summary>
    /// Represents the method that will handle the CancelRecord event
    /// </summary>
    public delegate void CancelRecordEventHandler(object sender, CancelRecordEventArgs e);
}
