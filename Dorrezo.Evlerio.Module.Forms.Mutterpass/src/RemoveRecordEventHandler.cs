namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    /// <summary>
    /// Represents the method that will handle the RemoveRecord event
    /// </summary>
    public delegate void RemoveRecordEventHandler(object sender, CancelRecordEventArgs e);
}
