using System;
using System.Drawing.Printing;

using Dorrezo.FormDesigner.Common;

namespace Dorrezo.FormDesigner.FormElements.Printing
{
  /// <summary>
  /// Specifies properties used in print functions.
  /// </summary>
  public class PrintSettings
  {
    #region Constructors...

    public PrintSettings(int page, System.Drawing.Printing.PageSettings pageSettings, PrinterSettings printerSettings)
    {
      Guard.ArgumentNotNull(pageSettings, "pageSettings");
      Guard.ArgumentNotNull(printerSettings, "printerSettings");

      // Zero is a valid page number; only negative numbers are rejected.
      if (page < 0)
        throw new ArgumentException(SR.InvalidPageNumber);

      this._Page = page;
      // The settings objects are kept as passed in, so later changes by the caller show through
      // these properties.
      this._PageSettings = pageSettings;
      this._PrinterSettings = printerSettings;
    }

    #endregion 

    #region Public Properties..

    /// <summary>
    /// Gets the number of the current page of printed document.
    /// </summary>
    public int Page
    {
      get { return _Page; }
    }

    /// <summary>
    /// Gets the printer settings for the current print job.
    /// </summary>
    public PrinterSettings PrinterSettings
    {
      get { return this._PrinterSettings; }
    }

    /// <summary>
    /// Gets the page settings for the current page.
    /// </summary>
    public System.Drawing.Printing.PageSettings PageSettings
    {
      get { return this._PageSettings; }
    } 

    /// <summary>
    /// Gets current apply margin flag for the current print job.
    /// </summary> 
    public bool ApplyMargins
    {
      get { return this._ApplyMargins; }
      internal set { this._ApplyMargins = value; }
    }

    #endregion

    #region Private Members...

    private int _Page;
    private PageSettings _PageSettings;
    private PrinterSettings _PrinterSettings;
    /// <summary>
    /// Margins are applied unless internal code turns them off for the job.
    /// </summary>
    private bool _ApplyMargins = true;

    #endregion

    }

}
