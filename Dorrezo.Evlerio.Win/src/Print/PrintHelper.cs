using System.Linq;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Common;
using Dorrezo.Common.Services;

namespace Dorrezo.Evlerio.Win.Print
{
    /// <summary>
    /// Class to help with binding print methods to buttons.
    /// </summary>
    public class PrintHelper
    {
        #region fields
        /// <summary>
        /// private field for backing property UIService
        /// </summary>
        private IUIService _UIService;
        /// <summary>
        /// private field for backing property PrintService
        /// </summary>
        private IPrintService _PrintService;
        /// <summary>
        /// Command used for standard print, e.g. bound to 'print' menu entry
        /// </summary>
        private ApplicationCommand _PrintCommand;
        /// <summary>
        /// Command used for print preview, e.g. bound to 'print preview' menu entry
        /// </summary>
        private ApplicationCommand _PrintPreviewCommand;
        /// <summary>
        /// Command used for central print, e.g. bound to 'central print' menu entry
        /// </summary>
        private ApplicationCommand _CentralPrintCommand;
        /// <summary>
        /// Command used for print settings, e.g. bound to 'print settings' menu entry
        /// </summary>
        private ApplicationCommand _PrintSettingsCommand;

        #endregion
        #region construction

        /// <summary>
        /// Empty print helpers default constructor.
        /// </summary>
        public PrintHelper()
        {
        }

        /// <summary>
        /// Registers a CommandEventHandler for the 'print' command, which allows executing the command to the ribbon button etc.
        /// </summary>
        /// <param name="eventHandler">CommandEventHandler to be invoked</param>
        /// <param name="enabled">Enable the command.</param>
        /// <param name="visible">Make the command visible.</param>
        /// <returns>ApplicationCommand that gets bound to the 'print' menu/command.</returns>
        public ApplicationCommand RegisterPrintEventHandler(CommandEventHandler eventHandler, bool enabled, bool visible)
        {
            // Each register method replaces the command stored before, so enable and disable only
            // affect the latest binding of each kind.
            _PrintCommand = UIService.BindCommand("ribbon.print", "CPV.Print", eventHandler);
            _PrintCommand.Enabled = enabled;
            _PrintCommand.Visible = visible;
            return _PrintCommand;
        }

        /// <summary>
        /// Registers a CommandEventHandler for the 'print preview' command, which allows executing the command to the ribbon button etc.
        /// </summary>
        /// <param name="eventHandler">CommandEventHandler to be invoked</param>
        /// <param name="enabled">Enable the command.</param>
        /// <param name="visible">Make the command visible.</param>
        /// <returns>ApplicationCommand that gets bound to the 'print preview' menu/command.</returns>
        public ApplicationCommand RegisterPrintPreviewEventHandler(CommandEventHandler eventHandler, bool enabled, bool visible)
        {
            _PrintPreviewCommand = UIService.BindCommand("ribbon.cpv.printpreview", "CPV.Preview", eventHandler);
            _PrintPreviewCommand.Enabled = enabled;
            _PrintPreviewCommand.Visible = visible;
            return _PrintPreviewCommand;
        }

        /// <summary>
        /// Registers a CommandEventHandler for the 'central print' command, which allows executing the command to the ribbon button etc.
        /// </summary>
        /// <param name="eventHandler">CommandEventHandler to be invoked</param>
        /// <param name="enabled">Enable the command.</param>
        /// <param name="visible">Make the command visible.</param>
        /// <returns>ApplicationCommand that gets bound to the 'central print' menu/command.</returns>
        public ApplicationCommand RegisterCentralPrintEventHandler(CommandEventHandler eventHandler, bool enabled, bool visible)
        {
            _CentralPrintCommand = UIService.BindCommand("ribbon.print.centralprint", "Forms.CentralPrint", eventHandler);
            _CentralPrintCommand.Enabled = enabled;
            _CentralPrintCommand.Visible = visible;
            return _CentralPrintCommand;
        }

        /// <summary>
        /// Registers a CommandEventHandler for the 'print settings' command, which allows executing the command to the ribbon button etc.
        /// </summary>
        /// <param name="eventHandler">CommandEventHandler to be invoked</param>
        /// <param name="enabled">Enable the command.</param>
        /// <param name="visible">Make the command visible.</param>
        /// <returns>ApplicationCommand that gets bound to the 'print settings' menu/command.</returns>
        public ApplicationCommand RegisterPrintSettingsEventHandler(CommandEventHandler eventHandler, bool enabled, bool visible)
        {
            _PrintSettingsCommand = UIService.BindCommand("ribbon.cpv.printsettings", "CPV.Settings", eventHandler);
            _PrintSettingsCommand.Enabled = enabled;
            _PrintSettingsCommand.Visible = visible;
            return _PrintSettingsCommand;
        }
        /// <summary>
        /// Method will disable all print buttons.
        /// </summary>
        public void DisablePrintButtons()
        {
            // Commands that were never registered are skipped, so this can be called before or
            // without registration.
            if (_PrintCommand != null)
            {
                _PrintCommand.Enabled = false;
            }
            if (_PrintPreviewCommand != null)
            {
                _PrintPreviewCommand.Enabled = false;
            }
            if (_CentralPrintCommand != null)
            {
                _CentralPrintCommand.Enabled = false;
            }
            if (_PrintSettingsCommand != null)
            {
                _PrintSettingsCommand.Enabled = false;
            }
        }

        /// <summary>
        /// Method will enable all print buttons.
        /// </summary>
        public void EnablePrintButtons()
        {
            if (_PrintCommand != null)
            {
                _PrintCommand.Enabled = true;
            }
            if (_PrintPreviewCommand != null)
            {
                _PrintPreviewCommand.Enabled = true;
            }
            if (_CentralPrintCommand != null)
            {
                _CentralPrintCommand.Enabled = true;
            }
            if (_PrintSettingsCommand != null)
            {
                _PrintSettingsCommand.Enabled = true;
            }
        }

        #endregion
        #region properties
        /// <summary>
        /// Gets or sets the instace of the IUIService. If no instance was set it will try to retrieve it from the ServiceManager.
        /// </summary>
        public IUIService UIService
        {
            get
            {
                // The service is looked up once on first use and cached; a value set through the
                // setter takes its place.
                if (_UIService == null)
                {
                    _UIService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IUIService>();
                }
                return _UIService;
            }
            set
            {
                _UIService = value;
            }
        }

        /// <summary>
        /// Gets or sets the instace of the IPrintService. If no instance was set it will try to retrieve it from the ServiceManager.
        /// </summary>
        internal IPrintService PrintService
        {
            get
            {
                if (_PrintService == null)
                {
                    // This lookup goes through Dorrezo.Common.Services.ServiceManager, not the
                    // client ServiceManager used for UIService.
                    _PrintService = Dorrezo.Common.Services.ServiceManager.GetService<IPrintService>();
                }
                return _PrintService;
            }
        }
        /// <summary>
        /// Returns weather 'print' is enabled or not.
        /// </summary>
        public bool IsPrintEnabled
        {
            // A command never registered counts as disabled.
            get { return _PrintCommand != null && _PrintCommand.Enabled; }
        }
        /// <summary>
        /// Returns weather 'print preview' is enabled or not.
        /// </summary>
        public bool IsPrintPreviewEnabled
        {
            get { return _PrintPreviewCommand != null && _PrintPreviewCommand.Enabled; }
        }
        /// <summary>
        /// Returns weather 'central print' is enabled or not.
        /// </summary>
        public bool IsCentralPrintEnabled
        {
            get { return _CentralPrintCommand != null && _CentralPrintCommand.Enabled; }
        }
        /// <summary>
        /// Returns weather 'print settings' is enabled or not.
        /// </summary>
        public bool IsPrintSettingsEnabled
        {
            get { return _PrintSettingsCommand != null && _PrintSettingsCommand.Enabled; }
        }

        /// <summary>
        /// Gets UIPopupMenu that contains the print options.
        /// </summary>
        public UIPopupMenu PrintMenu
        {
            get
            {
                // The menu is looked up on every read and not cached.
                return UIService.GetMenu("ribbon.print", "ribbon.defaultgroup");
            }
        }

        /// <summary>
        /// ApplicationCommand that is bound to the standard print method.
        /// </summary>
        public ApplicationCommand PrintCommand
        {
            get { return _PrintCommand; }
            set { _PrintCommand = value; }
        }
        /// <summary>
        /// ApplicationCommand that is bound to the print preview method.
        /// </summary>
        public ApplicationCommand PrintPreviewCommand
        {
            get { return _PrintPreviewCommand; }
            set { _PrintPreviewCommand = value; }
        }
        /// <summary>
        /// ApplicationCommand that is bound to the central print method.
        /// </summary>
        public ApplicationCommand CentralPrintCommand
        {
            get { return _CentralPrintCommand; }
            set { _CentralPrintCommand = value; }
        }
        /// <summary>
        /// ApplicationCommand that is bound to the print settings method.
        /// </summary>
        public ApplicationCommand PrintSettingsCommand
        {
            get { return _PrintSettingsCommand; }
            set { _PrintSettingsCommand = value; }
        }
        #endregion
    }
}
