/*
 * Lists the stock images offered to UI commands, each member linked by a StockImageAttribute to an
 * image file name. Values are implicit and follow declaration order. Adding a member anywhere but
 * the end shifts the numbers of all later members and breaks any stored integer value.
 */
namespace Dorrezo.Evlerio.Client.UI
{
    public enum StockImage
    {
        /// <summary>
        /// None is set to -1 explicitly, so the next member, About, counts from 0 and Delete is 1.
        /// </summary>
        [StockImageAttribute("")]
        None = -1,

        [StockImageAttribute("about.png")]
        About,

        [StockImageAttribute("delete.png")]
        Delete,

        [StockImageAttribute("delete2.png")]
        Delete2,
        
        // Disk blue.png
        [StockImageAttribute("disk_blue.png")]
        Save,

        // Document.png
        [StockImageAttribute("document.png")]
        Document,

        // Document_add.png
        [StockImageAttribute("document_add.png")]
        DocumentAdd,

        // document_dirty.png
        [StockImageAttribute("document_dirty.png")]
        DocumentDirty,

        /// <summary>
        /// Export uses export1.png while Export2 uses export2.png, so file suffixes and member
        /// names don't line up one to one.
        /// </summary>
        [StockImageAttribute("export1.png")]
        Export,

        // Gear.png
        [StockImageAttribute("gear.png")]
        Gear,

        /// <summary>
        /// Home, Reload and Scanner refer to .bmp files with capitalized names, unlike the
        /// lowercase .png names around them.
        /// </summary>
        [StockImageAttribute("Home.bmp")]
        Home,

        [StockImageAttribute("Reload.bmp")]
        Reload,

        [StockImageAttribute("Scanner.bmp")]
        Scanner,

        // View.png
        [StockImageAttribute("view.png")]
        ZoomFit,

        // View_1_1.png
        [StockImageAttribute("view_1_1.png")]
        Zoom100Percent,

        // zoom_in.png
        [StockImageAttribute("zoom_in.png")]
        ZoomIn,

        // zoom_out.png
        [StockImageAttribute("zoom_out.png")]
        ZoomOut,

        // Farbige Mappen
        [StockImageAttribute("form_blue.png")]
        FormBlue,
        [StockImageAttribute("form_green.png")]
        FormGreen,
        [StockImageAttribute("form_red.png")]
        FormRed,
        [StockImageAttribute("form_yellow.png")]
        FormYellow,

        [StockImageAttribute("Print.bmp")]
        Print,

        [StockImageAttribute("import1.png")]
        Import,

        [StockImageAttribute("document_new.png")]
        DocumentNew,

        [StockImageAttribute("document_pulse.png")]
        DocumentPulse,

        [StockImageAttribute("PrintPreview.bmp")]
        PrintPreview,

        [StockImageAttribute("PrintSetup.bmp")]
        PrintSetup,

        [StockImageAttribute("refresh.png")]
        Refresh,

        [StockImageAttribute("document_into.png")]
        DocumentInto,

        [StockImageAttribute("document_refresh.png")]
        DocumentRefresh,

        [StockImageAttribute("find.png")]
        Find,

        [StockImageAttribute("fit_to_size.png")]
        FitToSize,

        [StockImageAttribute("LifeSensor.bmp")]
        LifeSensor,

        [StockImageAttribute("export2.png")]
        Export2,

        [StockImageAttribute("star_blue.png")]
        StarBlue,

        /// <summary>
        /// These member names leave out the green color that their file names carry.
        /// </summary>
        [StockImageAttribute("nav_left_green.png")]
        NavigateLeft,

        [StockImageAttribute("nav_right_green.png")]
        NavigateRight,

        [StockImageAttribute("cancel.png")]
        Cancel,

        [StockImageAttribute("invoice.png")]
        Invoice,

        [StockImageAttribute("settings.png")]
        Settings,

        [StockImageAttribute("move_to_first.png")]
        MoveToFirst,

        /// <summary>
        /// Reset is the last member; new members added after it keep all existing values unchanged.
        /// </summary>
        [StockImageAttribute("reset.png")]
        Reset
    }
}
