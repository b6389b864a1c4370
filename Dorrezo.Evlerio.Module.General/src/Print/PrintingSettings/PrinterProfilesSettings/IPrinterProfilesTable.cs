/*
 * Declares the contract for a printer profile list backed by a grid of PrinterProfileTableObject
 * rows, with operations to fill, add, remove, select and refresh PrinterProfile items and an event
 * for selection changes.
 */
using System;
using Dorrezo.Evlerio.Gui;
using Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Gui;
using Dorrezo.Evlerio.Module.General.Print.PrintingSettings.PrinterProfilesSettings.Gui;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.PrinterProfilesSettings
{
    public interface IPrinterProfilesTable
    {
        IViewElement GroupBoxAdapter { get; }
        IDataGridElement<PrinterProfileTableObject> PrinterProfilesTable { get; }
        IInfoProvider InfoProvider { get; }
        void FillTable();
        /// <summary>
        /// Gives only a pass/fail answer; the matching message text comes from GetValidatingError.
        /// </summary>
        bool ValidateItemToRemove();
        string GetValidatingError();
        void AddNewItem();
        void RemoveItem(PrinterProfile printerProfile);
        void RefreshSelectedItem(PrinterProfile printerProfile);
        void SelectItem(PrinterProfile printerProfile);
        PrinterProfile GetSelectedItem();
        event EventHandler SelectionChanged;
    }
}
