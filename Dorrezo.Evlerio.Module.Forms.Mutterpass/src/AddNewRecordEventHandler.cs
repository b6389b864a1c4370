namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    /// <summary>
    /// Represents the method that will handle addnewrecord event for Business events
    /// </summary>
    public delegate void AddNewRecordEventHandler(object sender, AddNewRecordEventArgs e);
}
