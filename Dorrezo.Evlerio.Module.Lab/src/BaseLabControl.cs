/*
 * Base for the lab module's user controls: a zoomable control that holds the Document it works on.
 * A host calls BaseInit4UC to attach the parent and the document, then MoreInitialization.
 * Subclasses override MoreInitialization to build their content after the base check that a
 * document exists. RegisterEvents and DeRegisterEvents are empty hooks for subclasses to fill.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Win.FormControls;
using Dorrezo.Evlerio.Client;

namespace Dorrezo.Evlerio.Module.Lab{
    /// <summary>
    /// Summary description for BaseLabControl.
    /// </summary>
    [ToolboxItem(false)]
    public class BaseLabControl : ZoomableControl
    {
        private Document _Document;
        private System.ComponentModel.IContainer components;

        #region |1. Constructor and Dispose|

        internal BaseLabControl()
        {
        }
        #endregion

        #region |2. Properties|

        internal Document Document{
            get { return _Document; }
            set { _Document = value; }
        }

        #endregion

        #region |3. Methods|
        
        /// <summary>
        /// Copies the parent's size once, so later resizes of the parent are not followed. Does
        /// nothing while no parent is set.
        /// </summary>
        internal void ResizeToParent()
        {
            if (Parent != null)
                this.Size = Parent.Size;
        }
        internal virtual void MoreInitialization()
        {
            // Subclasses call this base first, so initialization stops with an
            // ArgumentNullException when BaseInit4UC was not given a document.
            if (Document == null)
                throw new System.ArgumentNullException("LabDocument");
        }

        internal virtual void EnableDisableControls(bool pEnabled)
        {
            // Only direct children are changed; nested controls follow through their own parent's
            // Enabled state.
            foreach (Control item in this.Controls)
            {
                item.Enabled = pEnabled;
            }
        }

        /// <summary>
        /// Setting Parent adds this control to pParentControl's Controls collection, so it is
        /// already shown there before MoreInitialization runs.
        /// </summary>
        internal void BaseInit4UC(Control pParentControl, Document pDocument){
            Parent = pParentControl;
            Document = pDocument;
        }

        internal virtual void RegisterEvents(){

        }

        internal virtual void DeRegisterEvents(){
            
        }
        #endregion

        #region |4. Dispose and InitializeComponent |

        // Dispose( Boolean ) 
        // This method overrides Dispose( Boolean ) in Control base class. 
        // Releases resources used by this object. 
        protected override void Dispose( bool disposing )
        {
            if ( disposing && components != null ) 
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary> 
        /// Required method for Designer support 
        /// </summary> 
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion

    }
}
