/*
 * Base class for the analyses sub views. It offers lazily resolved service accessors that throw
 * when a service is not registered and return null in design mode. AnalysesDocument calls the
 * virtual InitializeControls hook after adding each view, and SetPagingTotalRowCount is a virtual
 * hook that does nothing here. OnClosed drops cached service references so later accesses resolve
 * them again.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;

namespace Dorrezo.Evlerio.Module.Patient.Analyses
{
/// <summary>
/// Base class for SubViews in this Document
/// </summary>
  [ToolboxItem(false)]
  public class AnalysesSubView : SubView
  {
    #region services

    /// <summary>
    /// Each accessor below resolves through ServiceManager on first use, caches the result in its
    /// field and throws if none is registered. In design mode nothing is resolved and null is
    /// returned, and the Hidden attribute keeps the designer from serializing the property.
    /// </summary>
    private IPatientRecordService _PhrService;
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    protected IPatientRecordService PhrService
    {
      get
      {
        if (_PhrService == null && !DesignMode)
        {
          _PhrService = ServiceManager.GetService<IPatientRecordService>();
          if (_PhrService == null)
          {
            throw new Exception("PHR service not found");
          }
        }
        return _PhrService;
      }
    }

    private IPatientManagementService _PmService;
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    protected IPatientManagementService PmService
    {
      get
      {
        if (_PmService == null && !DesignMode)
        {
          _PmService = ServiceManager.GetService<IPatientManagementService>();
          if (_PmService == null)
          {
            throw new Exception("PM service not found");
          }
        }
        return _PmService;
      }
    }
    private IPrintService _PrintService;
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    protected IPrintService PrintService
    {
      get
      {
        if (_PrintService == null && !DesignMode)
        {
          _PrintService = ServiceManager.GetService<IPrintService>();
          if (_PrintService == null)
          {
            throw new Exception("print service not found.");
          }
        }
        return _PrintService;
      }
    }
    private IPdfHandlingService _PdfService;
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    protected IPdfHandlingService PdfService
    {
      get
      {
        if (_PdfService == null && !DesignMode)
        {
          _PdfService = ServiceManager.GetService<IPdfHandlingService>();
          if (_PdfService == null)
          {
			  throw new Exception("pdf service not found.");
          }
        }
        return _PdfService;
      }
    }

    private IScheinManagementService _SmService;
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    protected IScheinManagementService SmService
    {
      get
      {
        if (_SmService == null && !DesignMode)
        {
          _SmService = ServiceManager.GetService<IScheinManagementService>();
          if (_SmService == null)
          {
            throw new Exception("SM service not found");
          }
        }
        return _SmService;
      }
    }

    private IUIService _UiService;
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    protected IUIService UiService
    {
      get
      {
        if (_UiService == null && !DesignMode)
        {
          _UiService = ServiceManager.GetService<IUIService>();
          if (_UiService == null)
          {
            throw new Exception("ui service not found.");
          }
        }
        return _UiService;
      }
    }

    private IUserManagementService _UmService;
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    protected IUserManagementService UmService
    {
      get
      {
        if (_UmService == null && !DesignMode)
        {
          _UmService = ServiceManager.GetService<IUserManagementService>();
          if (_UmService == null)
          {
            throw new Exception("um service not found.");
          }
        }
        return _UmService;
      }
    }
    #endregion
    /// <summary>
    /// The designer container stays null unless components are added, in which case Dispose
    /// releases it.
    /// </summary>
    private IContainer components = null;

    public AnalysesSubView()
    {
      // Applies the resource-based settings before any derived constructor body runs.
      this.InitializeComponent();
    }

    /// <summary>
    /// Default Initialization of all contained Controls
    /// </summary>
    public virtual void InitializeControls()
    {
    }

    /// <summary>
    /// This function is called, when the subview is activated (bringToFront)
    /// </summary>
    protected override void OnShowUI(EventArgs e)
    {
      base.OnShowUI(e);

      // The finally block keeps ResumeLayout paired with SuspendLayout on the parent form, even if
      // the enclosed code throws.
      ParentForm.SuspendLayout();
      try
      {
      }
      finally
      {
        ParentForm.ResumeLayout();
      }
    }

    /// <summary>
    /// This function calls when the SubView is closed
    /// </summary>
    protected override void OnClosed(FormClosedEventArgs e)
    {
      // Clears the cached PM, print, SM, UI and UM references so a later access resolves them
      // again through the accessors.
      _PmService = null;
      _PrintService = null;
      _SmService = null;
      _UiService = null;
      _UmService = null;

      base.OnClosed(e);
    }


    /// <summary>
    /// Virtual so a derived view can take a total row count for paging; the base ignores it.
    /// </summary>
    public virtual void SetPagingTotalRowCount(int totalRowCount)
    {
    }

    protected override void Dispose(bool disposing)
    {
      // Releases the designer container only on explicit disposal, then lets the base dispose.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Applies the localized resources for "$this" and sets font-based auto scaling;
    /// ResumeLayout(false) skips an immediate layout pass.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnalysesSubView));
      this.SuspendLayout();
      // 
      // $this
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Name = "AnalysesSubView";
      this.ResumeLayout(false);
    }
  }
}
