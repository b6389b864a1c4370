namespace Dorrezo.Evlerio.Module.General
{
    // The indices of the entries in the serial switch dialog's combo boxes and button images, in
    // the order SerialSwitcherConfigDialog.Designer.cs adds them.

    /// <summary>cboBR: 9600, 14400, 19200, 38400, 57600, 115200 baud.</summary>
    internal enum SerialSwitchCboBaudrateItem
    {
        Item_9600,
        Item_14400,
        Item_19200,
        Item_38400,
        Item_57600,
        Item_115200
    }

    /// <summary>cboDB: 5 to 8 data bits.</summary>
    internal enum SerialSwitchCboDatabitsItem
    {
        Item_5,
        Item_6,
        Item_7,
        Item_8
    }

    /// <summary>cboParity: Keine, Ungerade, Gerade, Markierung, Leerzeichen.</summary>
    internal enum SerialSwitchCboParityItem
    {
        None,
        Odd,
        Even,
        Mark,
        Space
    }

    /// <summary>cboSB: Keins, 1, 2, 1,5 stop bits.</summary>
    internal enum SerialSwitchCboStopbitsItem
    {
        None,
        One,
        Two,
        OnePointFive
    }

    /// <summary>ILButtons: Button_Gray (switch up), Button_Green (switch down).</summary>
    internal enum SerialSwitcherDialogImages
    {
        Gray,
        Green
    }
}
