/*
 * Opens, closes and prints the PHR view of a lab order, and deletes orders through the lab
 * service. OpenPhrOrderView looks for an open subview whose key matches the order. If it finds
 * none, CreateSubViewInstance stores the order in _Order and builds the view, and the view's
 * control reads that order back through the Order property. The print handlers build a descriptor
 * from _Order and _PhrOrderView, so a view must be open before they run. PrintPhrFindings then
 * reloads the order by the descriptor's document ID, renders it to a PDF in the temp folder, and
 * shows or prints that file.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Dorrezo.Evlerio.Beo.Lab;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;

namespace Dorrezo.Evlerio.Module.Lab.Phr
{
    /// <summary>
    /// This class will control the behaviour of the view OrderView
    /// </summary>
    internal class PhrOrderController : IDisposable
    {
        #region Fields

        /// <summary>
        /// Both helpers are fetched once, when the controller is created; Dispose clears them, so
        /// no method may run after Dispose.
        /// </summary>
        private LabHelper _LabHelper = LabHelper.GetInstance();
        private ILabService _LabService = ServiceManager.GetService<ILabService>();

        /// <summary>
        /// Set by CreateSubViewInstance only while no view exists yet, and replaced by
        /// PrintPhrFindings with a freshly loaded copy.
        /// </summary>
        private Order _Order;

        /// <summary>
        /// The view this controller closes and prints from; once set, CreateSubViewInstance returns
        /// it instead of building a new one.
        /// </summary>
        private PhrOrderView _PhrOrderView;

        #endregion Fields

        #region Properties

        /// <summary>
        /// PhrOrderControl.MoreInitialization reads the order header and finding list through this
        /// property, so it must be set before the view's controls are built.
        /// </summary>
        internal Order Order
        {
            get { return this._Order; }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Opens the order view.
        /// </summary>
        /// <param name="order">The order.</param>
        internal void OpenPhrOrderView(Order order)
        {
            // Without an active child window nothing is opened or activated.
            IChildWindow childWindow = AppRuntime.LayoutManager.ActiveChildWindow;
            if (childWindow != null)
            {
                foreach (KeyValuePair<string, SubView> item in AppRuntime.LayoutManager.ActiveChildWindow.Views)
                {
                    if (item.Value is PhrOrderView)
                    {
                        // A null order never matches, so it falls through to creation, which
                        // returns null for it when no view exists yet.
                        if (order != null && item.Value.Key == this._LabHelper.GetUniqueViewKey(LabHelper.ViewKind.PhrOrderView, order.OrderID.Value))
                        {
                            // Reusing an open view also makes it the view this controller prints
                            // from.
                            this._PhrOrderView = item.Value as PhrOrderView;
                            AppRuntime.LayoutManager.ActiveChildWindow.ActivateSubView(item.Value.Key);
                            return;
                        }
                    }
                }

                //Create a new subview
                this._PhrOrderView = CreateSubViewInstance(order);
                // Null only when no view existed and the order was null.
                if (this._PhrOrderView == null)
                {
                    return;
                }

                this._PhrOrderView.SuspendLayout();

                // The lookup loop above calls GetUniqueViewKey with the same kind and order ID, so
                // both calls must yield the same key for an open view to be reused.
                childWindow.AddSubView(this._LabHelper.CreateUniqueViewKey(LabHelper.ViewKind.PhrOrderView, order.OrderID.Value), this._PhrOrderView, SR.PhrOrderViewTitle);

                this._PhrOrderView.ResumeLayout();
                // Activation uses the Key the subview received when it was added.
                childWindow.ActivateSubView(this._PhrOrderView.Key);
            }
        }

        /// <summary>
        /// Deletes the order.
        /// </summary>
        /// <param name="orderId">The order ID.</param>
        internal void DeleteOrder(long orderId)
        {
            // The order is reloaded by ID, so the deletion works on the stored state rather than
            // on _Order.
            Order order = this._LabService.LoadOrder(orderId);

            foreach (Finding finding in order.FindingList)
            {
                // Each finding is deleted one at a time before the order itself.
                this._LabService.DeleteFinding(order, finding, false);
            }

            // The order record itself is deleted only for an internal lab; for any other lab, or
            // when Lab is null, only its findings are removed.
            if (order.Lab != null && order.Lab.Internal)
            {
                this._LabService.DeleteOrder(order);
            }
        }

        /// <summary>
        /// Creates the sub view instance.
        /// </summary>
        /// <param name="order">The order.</param>
        private PhrOrderView CreateSubViewInstance(Order order)
        {
            // When a view already exists, the order argument is ignored and the existing view is
            // returned unchanged.
            if (this._PhrOrderView == null)
            {
                this._Order = order;

                if (this._Order == null)
                {
                    return null;
                }

                // _Order must be assigned before InitializeControls, because the control it builds
                // reads the findings through the Order property.
                this._PhrOrderView = new PhrOrderView(this);
                this._PhrOrderView.InitializeControls();
            }
            return this._PhrOrderView;
        }


        /// <summary>
        /// Closes the subview.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">the <see cref="Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs"/> instance containing the event data.</param>
        internal void ClosePhrOrderView(object sender, CommandEventArgs e)
        {
            // When a view exists, this call just returns it, so the next step removes that view.
            this.CreateSubViewInstance(this._Order);

            if (this._PhrOrderView != null)
            {
                AppRuntime.LayoutManager.ActiveChildWindow.RemoveSubView(this._PhrOrderView.Key);
            }
        }
        /// <summary>
        /// Creates the centro print document.
        /// </summary>
        private IPrintDocumentDescriptor CreateCentralPrintdocument()
        {
            // Reads both _Order and _PhrOrderView, so it needs an open view; CostCenterID and
            // PatientID come from the order.
            return new CentralPrintItem
            {
                UserID = World.Instance.CurrentUser.ID,
                ServiceGUID = this._LabService.ServiceID.ToString(),
                DocumentID = this._Order.OrderID.Value,
                DocumentName = this._PhrOrderView.Name,
                DocumentType = this._PhrOrderView.ToString(),
                CostCenterID = this._Order.CostCenterID,
                DocumentTypeCaption = SR.PhrOrderViewTitle,
                PatientID = this._Order.Patient.PatientID
            };
        }

        /// <summary>
        /// Prints the phr findings.
        /// </summary>
        /// <param name="descriptor">The descriptor.</param>
        /// <param name="showPreview">if set to <c>true</c> [show preview].</param>
        /// <param name="showSettings">if set to <c>true</c> [show settings].</param>
        /// <returns></returns>
        /// <exception cref="System.Exception">print service not found.</exception>
        internal IPrintDocumentDescriptor PrintPhrFindings(IPrintDocumentDescriptor descriptor, bool showPreview, bool showSettings)
        {
            // The document ID is the order ID placed in the descriptor by
            // CreateCentralPrintdocument.
            long docID = descriptor.DocumentID;
            //get copy of order in this._Order;
            this._Order = this._LabService.LoadOrder(docID);

            PhrPrintDocument printLabData = new PhrPrintDocument();
            // This runs before the try, so an exception here reaches the caller instead of the
            // error dialog.
            printLabData.CreatePrintingData(this._Order);
            try
            {
                byte[] bits = printLabData.Print();

                // The file has a fixed name in the temp folder, so each print overwrites the
                // previous file.
                string tempPath = Path.Combine(Path.GetTempPath(), "Laborbefunde.pdf");
                File.WriteAllBytes(tempPath, bits);

                IPdfHandlingService pdfHandlingService = ServiceManager.GetService<IPdfHandlingService>();

                using (var printService = ServiceManager.GetService<IPrintService>())
                {
                    if (printService == null)
                    {
                        throw new Exception("print service not found.");
                    }

                    // Settings are created in both branches, but only the print branch uses them.
                    var profileSettingsResult = printService.CreatePrintSettings(descriptor);
                    if (showPreview)
                    {
                        pdfHandlingService.ShowPDFInAnyViewer(tempPath, true);
                        // Preview counts as a successful print once the viewer has been opened.
                        descriptor.SuccessfulPrinted = true;
                    }
                    else
                    {
                        if (showSettings)
                        {
                            // The dialog result replaces the profile defaults, so a cancelled
                            // dialog can stop printing.
                            profileSettingsResult = printService.ShowPrintSettings(descriptor);
                        }
                        if (profileSettingsResult.IsPrintingAllowed)
                        {
                            // When printing is not allowed, SuccessfulPrinted is left unchanged.
                            pdfHandlingService.Print(tempPath, profileSettingsResult.PrintingSettings.ProfilePrinterSettings, profileSettingsResult.PrintingSettings.ProfilePageSettings);
                            descriptor.SuccessfulPrinted = true;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Every failure ends here, including a missing print service, so the caller sees
                // false plus an error dialog rather than an exception.
                descriptor.SuccessfulPrinted = false;
                MessageDialog.ShowError(SR.PrintError);
            }
            return descriptor;
        }


        /// <summary>
        /// Prints the phr findings.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs"/> instance containing the event data.</param>
        internal void PrintPhrFindings(object sender, CommandEventArgs e)
        {
            // A direct print: no preview and no settings dialog.
            var descriptor = this.CreateCentralPrintdocument() as IPrintDocumentDescriptor;

            this.PrintPhrFindings(descriptor, false, false);
        }

        /// <summary>
        /// Prints the preview phr lab data.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs"/> instance containing the event data.</param>
        internal void PrintPreviewPhrLabData(object sender, CommandEventArgs e)
        {
            IPrintDocumentDescriptor descriptor = this.CreateCentralPrintdocument();
            // Only the preview path sets a document version on the descriptor.
            descriptor.DocumentVersion = "1.0";
            this.PrintPhrFindings(descriptor, true, false);
        }

        /// <summary>
        /// Prints the settings phr lab data.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs"/> instance containing the event data.</param>
        internal void PrintSettingsPhrLabData(object sender, CommandEventArgs e)
        {
            var descriptor = this.CreateCentralPrintdocument();
            // Shows the settings dialog before printing.
            this.PrintPhrFindings(descriptor, false, true);
        }

        /// <summary>
        /// Prints the phr lab data2 central print.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs"/> instance containing the event data.</param>
        internal void PrintPhrLabData2CentralPrint(object sender, CommandEventArgs e)
        {
            var descriptor = this.CreateCentralPrintdocument();
            if (descriptor == null)
            {
                throw new ArgumentNullException("NULL");
            }

            // use central print service
            using (var printService = ServiceManager.GetService<IPrintService>())
            {
                if (printService == null)
                {
                    throw new Exception("print service not found.");
                }

                // Hands the descriptor to the central print queue without rendering the PDF here;
                // unlike PrintPhrFindings, exceptions are not caught.
                printService.Put2CentralPrint(descriptor);
            }
        }
        #endregion

        public void Dispose()
        {
            // Only references are dropped; the view itself is not disposed or removed here.
            this._PhrOrderView = null;
            this._Order = null;
            this._LabHelper = null;
            this._LabService = null;
        }
    } // end of class
}
