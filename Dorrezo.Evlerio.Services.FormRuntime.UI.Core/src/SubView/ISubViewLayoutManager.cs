/*
 * Contract for placing form views as sub views inside child windows. Each member identifies a view
 * by its IFormView instance rather than by a string id.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Fxr.Presentation;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Layouts;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Dorrezo.Evlerio.Client.Services;
using Infragistics.Win.Misc;
using StructureMap;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Core.SubView
{
    /// <summary>
    /// Interface for handling of embedded Forms
    /// </summary>
    public interface ISubViewLayoutManager
    {
        /// <summary>
        /// The key and caption are supplied by the caller; the view goes to whichever child window
        /// is active at the time of the call.
        /// </summary>
        void AddToActiveChildWindow(IFormView formView, string key, string caption);
        void RemoveFromParentChildWindow( IFormView formView );
        void UpdateViewCaption(IFormView formView, string caption);
        bool IsDisplaying(IFormView view);        
        bool IsActive(IFormView view);
        void ActivateView(IFormView view);
        /// <summary>
        /// Meant to be paired with DeregisterSubViewLoadedEventHandler, called with the same
        /// handler instance.
        /// </summary>
        void RegisterSubViewLoadedEventHandler(EventHandler handler);
        void DeregisterSubViewLoadedEventHandler(EventHandler handler);
    }
}
