/*
 * Declares a loadable, printable form document: identity and metadata, abort and status flags,
 * model loading, printing and plugin installation. It also inherits component querying, disposal
 * and suspension support.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Printing;
using Dorrezo.Evlerio.Services.Printing.Common.PrintDocumentObjects;
using Dorrezo.Fxr.Extensibility;
using Dorrezo.Fxr.Foundation;
using System.Xml.XPath;
using Dorrezo.Fxr.Presentation;

namespace Dorrezo.Fxr.Elements
{
    public interface IForm : IComponentQueryable, IDisposable, ISupportSuspension
    {
        /// <summary>
        /// InstanceId and ShowDiagnosisTextOnForms are the only settable properties; every other
        /// property is read-only through this interface.
        /// </summary>
        BindingContext BindingContext { get; }
        DataContext DataContext { get; }
        Guid InternalGuid { get; }

        void SignalAbort();
        bool IsAborted { get; }
        bool IsNew { get; }
        bool IsReadOnly { get; }
        DateTime DateCreated { get; }
        int PagesTotal { get; }
        int VisiblePagesTotal { get; }
        bool HasLoadedModel { get; }
        bool IsDisposed { get; }

        object Owner { get; }
        string UniqueName { get; }
        string Shortcut { get; }
        string Author { get; }
        string CompletionState { get; }
        string PublicationState { get; }
        Version Version { get; }
        string ClientVersion { get; }
        DateTime ValidFrom { get; }
        DateTime ValidTo { get; }
        string Description { get; }
        string DisplayName { get; }
        string AlternativeDisplayName { get; }
        string InstanceId { get; set; }
        bool ShowDiagnosisTextOnForms { get; set; }

        /// <summary>
        /// Each loader comes as a pair, with and without an explicit BindingContext, taking either
        /// an XML string or an IXPathNavigable.
        /// </summary>
        void LoadModelByString(string xml);
        void LoadModelByString(string xml, BindingContext bindingContext);
        void LoadModel(IXPathNavigable xml);
        void LoadModel(IXPathNavigable xml, BindingContext bindingContext);
        /// <summary>
        /// Print comes in three forms: no arguments, the asBlanko flag, or explicit
        /// System.Drawing.Printing printer and page settings.
        /// </summary>
        void Print();
        void Print(bool asBlanko);
        void Print(PrinterSettings printerSettings, PageSettings pageSettings);
        FormularPrintDocument ToPrintDocument();
        ReadOnlyCollection<Image> ToImage();

        /// <summary>
        /// Plugins install either through a per-component context installer or through a
        /// multi-plugin installer that takes the whole form.
        /// </summary>
        void Install(IPluginContextInstaller pluginInstaller);
        void Install(IMultiPluginInstaller multiPluginInstaller);
    }
}
