using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Win
{
    /// <summary>
    /// A search input control using extended controls.
    /// </summary>
    public partial class SearchExtendedInputControl : SearchCustomControl
    {
        #region Constructors

        /// <summary>
        /// Constructs the component
        /// </summary>
        public SearchExtendedInputControl()
        {
            //
            // Required for Windows.Forms Class Composition Designer support
            //
            this.InitializeComponent();
        }

        #endregion Constructors

        #region Fields

        /// <summary>
        /// Parent search window
        /// </summary>
        protected internal SearchInputControl ParentSearchInputControl;

        /// <summary>
        /// Required designer variable
        /// </summary>
        private IContainer components;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Parent search control
        /// </summary>
        internal override SearchCustomControl ParentSearchControl
        {
            // Assumes the control sits three levels below its search control in the parent chain;
            // a shallower placement gives null instead of an exception.
            get
            {
                try
                {
                    // A missing Parent at any level throws a NullReferenceException, which is
                    // caught, written to the trace and turned into a null result.
                    return this.Parent.Parent.Parent as SearchCustomControl;
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                }

                return null;
            }
        }

        /// <summary>
        /// Search input control
        /// </summary>
        public SearchInputControl SearchInputControl
        {
            get
            {
                return this.ParentSearchInputControl;
            }
        }

        #endregion Properties

        #region Methods

        #region Private methods

        /// <summary>
        /// Cleans up any resources being used
        /// </summary>
        /// <param name="disposing" >If true managed resources are disposed</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; controls added to Controls are left to
            // the base Dispose.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }
        #endregion Private methods
        #endregion Methods
    }
}
