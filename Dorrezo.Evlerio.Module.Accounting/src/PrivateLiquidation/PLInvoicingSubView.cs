/*
 * A Windows Forms sub-view for private-liquidation invoicing. Eight service properties each fetch
 * their service from ServiceManager on first use and cache it. OnClosed clears all of these
 * caches. Any access after that looks the service up again. Five lists of InvoiceState values
 * record which invoice states allow printing, printing a copy, dunning, payment and deletion. The
 * rest of the class handles layout suspension on show, a virtual paging hook, and disposal of the
 * designer components.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;

namespace Dorrezo.Evlerio.Module.Accounting.PrivateLiquidation
{
    /// <summary>
    /// ToolboxItem(false) keeps this view out of the Windows Forms designer toolbox, so it is only
    /// created from code.
    /// </summary>
    [ToolboxItem(false)]
    public class PLInvoicingSubView : SubView
    {
        #region services
        /// <summary>
        /// Cached service reference. Null means it has not been looked up yet, or that OnClosed has
        /// released it.
        /// </summary>
        private IPatientRecordService _PhrService = null;
        /// <summary>
        /// Hidden stops the designer from writing this property into generated code, so the
        /// designer never calls the getter or stores a service reference.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected IPatientRecordService PhrService
        {
            get
            {
                // The lookup runs only while the cache is null. It therefore happens once after
                // construction and once more after each OnClosed, not on every access.
                if (this._PhrService == null)
                {
                    this._PhrService = ServiceManager.GetService<IPatientRecordService>();
                    if (this._PhrService == null)
                    {
                        // A missing registration fails here, at first use, with a plain Exception
                        // rather than a null return. Callers never need a null check, but they see
                        // the failure only when they touch the property.
                        throw new System.Exception("PHR service not found");
                    }

                }
                return this._PhrService;
            }
        }
        /// <summary>
        /// Same lazy lookup-and-throw pattern as PhrService. Only the service type and the error
        /// message differ.
        /// </summary>
        private IPrivateLiquidationService _PlService = null;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected IPrivateLiquidationService PlService
        {
            get
            {
                if (this._PlService == null)
                {
                    this._PlService = ServiceManager.GetService<IPrivateLiquidationService>();
                    if (this._PlService == null)
                    {
                        throw new System.Exception("PL service not found");
                    }

                }
                return this._PlService;
            }
        }
        private IPatientManagementService _PmService = null;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected IPatientManagementService PmService
        {
            get
            {
                if (this._PmService == null)
                {
                    this._PmService = ServiceManager.GetService<IPatientManagementService>();
                    if (this._PmService == null)
                    {
                        throw new System.Exception("PM service not found");
                    }

                }
                return this._PmService;
            }
        }
        /// <summary>
        /// Print and PDF services follow the same pattern. Their error messages end with a period,
        /// unlike the patient-record, private-liquidation, patient-management and schein services.
        /// </summary>
        private IPrintService _PrintService = null;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected IPrintService PrintService
        {
            get
            {
                if (this._PrintService == null)
                {
                    this._PrintService = ServiceManager.GetService<IPrintService>();

                    if (this._PrintService == null)
                    {
                        throw new System.Exception("print service not found.");
                    }

                }
                return this._PrintService;
            }
        }
        private IPdfHandlingService _PdfService = null;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected IPdfHandlingService PdfService
        {
            get
            {
                if (this._PdfService == null)
                {
                    this._PdfService = ServiceManager.GetService<IPdfHandlingService>();

                    if (this._PdfService == null)
                    {
                        throw new System.Exception("pdf service not found.");
                    }
                }
                return this._PdfService;
            }
        }
        private IScheinManagementService _SmService = null;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected IScheinManagementService SmService
        {
            get
            {
                if (this._SmService == null)
                {
                    this._SmService = ServiceManager.GetService<IScheinManagementService>();
                    if (this._SmService == null)
                    {
                        throw new System.Exception("SM service not found");
                    }

                }
                return this._SmService;
            }
        }
        private IUIService _UiService = null;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected IUIService UiService
        {
            get
            {
                if (this._UiService == null)
                {
                    this._UiService = ServiceManager.GetService<IUIService>();
                    if (this._UiService == null)
                    {
                        throw new System.Exception("ui service not found.");
                    }
                }
                return this._UiService;
            }
        }
        private IUserManagementService _UmService = null;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected IUserManagementService UmService
        {
            get
            {
                if (this._UmService == null)
                {
                    this._UmService = ServiceManager.GetService<IUserManagementService>();
                    if (this._UmService == null)
                    {
                        throw new System.Exception("um service not found.");
                    }
                }
                return this._UmService;
            }

        }
        #endregion

        public PLInvoicingSubView()
        {
            // Builds the designer part of the view: it applies resources and sets font-based
            // scaling.
            InitializeComponent();
        }

        #region helper collections
        /// <summary>
        /// List of total statuses where invoice may be printed.
        /// </summary>
        internal List<InvoiceState> _printStates = new List<InvoiceState>()
        {
            InvoiceState.Created
        };

        /// <summary>
        /// List of total statuses where invoice may be printed as copy.
        /// </summary>
        internal List<InvoiceState> _printAsCopyStates = new List<InvoiceState>()
        {
            InvoiceState.Printed,
            InvoiceState.Created
        };

        /// <summary>
        /// List of total statuses where dunning or printing auf invoice copy ist allowed.
        /// </summary>
        internal List<InvoiceState> _dunningStates = new List<InvoiceState>()
        {
            InvoiceState.Printed,
            InvoiceState.CreditNoteRequested,
            InvoiceState.Dunning
        };
        /// <summary>
        /// List of total statuses where invoice may be paid.
        /// </summary>
        internal List<InvoiceState> _paymentStates = new List<InvoiceState>()
        {
            InvoiceState.Dunning,
            InvoiceState.Printed,
            InvoiceState.CreditNoteRequested
        };

        /// <summary>
        /// List of total statuses where invoice may be deleted.
        /// </summary>
        internal List<InvoiceState> _deleteStates = new List<InvoiceState>()
        {
            InvoiceState.Printed,
            InvoiceState.CreditNoteRequested,
            InvoiceState.Dunning,
            InvoiceState.CreditNotePrinted
        };

        #endregion

        /// <summary>
        /// Initializes the view. In addition to Load and ShowUI call.
        /// </summary>
        public virtual void InitializeControls()
        {
            // The as cast yields null when Document is absent or of another type. In that case the
            // if block is skipped and no exception is thrown.
            var doc = this.Document as PLInvoicingDocument;
            if (doc != null)
            {

            }
        }

        protected override void OnShowUI(EventArgs e)
        {
            // The base OnShowUI is called first, so base-class setup is finished before this view
            // touches the parent form.
            base.OnShowUI(e);

            PLInvoicingDocument doc = this.Document as PLInvoicingDocument;

            // Suspending the parent form's layout batches layout work across the whole form, not
            // just this sub-view.
            this.ParentForm.SuspendLayout();
            try
            {
            }
            finally
            {
                // ResumeLayout sits in finally so the parent form is never left with layout
                // suspended, even if the try body throws.
                ParentForm.ResumeLayout();
            }
        }

        protected override void OnClosed(FormClosedEventArgs e)
        {
            // Releasing every cached service means a view that is shown again gets fresh instances
            // through the getters instead of keeping old ones. The fields are cleared before
            // base.OnClosed runs.
            _PhrService = null;
            _PdfService = null;
            _PlService = null;
            _PmService = null;
            _PrintService = null;
            _SmService = null;
            _UiService = null;
            _UmService = null;
            base.OnClosed(e);
        }

        /// <summary>
        /// The body is empty, so calling this on the base class has no effect. Any paging behaviour
        /// comes from an override.
        /// </summary>
        public virtual void SetPagingTotalRowCount(int totalRowCount)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose (disposing is true),
            // not from a finalizer. The null check covers a view with no designer components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose runs last, after this class has released the components it owns.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Container for designer-created components. InitializeComponent adds none, so it stays
        /// null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// ComponentResourceManager loads the view's resources by type. ApplyResources with "$this"
        /// copies the stored properties onto the view itself. AutoScaleMode.Font rescales the
        /// view's controls when the system font size differs from the design-time font.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PLInvoicingSubView));
            this.SuspendLayout();
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PLInvoicingSubView";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
