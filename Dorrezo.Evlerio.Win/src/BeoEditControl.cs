/*
 * Serves as a generic base control for editing one data object of type T. Subclasses load the
 * object through an Init overload, return it from SaveChanges or UndoChanges, and report edits
 * through ContentChanged. The base versions of Init, SaveChanges and UndoChanges throw
 * NotSupportedException, so a subclass must override each one its callers use; ValidateFields
 * passes by default.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Win
{
    public class BeoEditControl<T> : UserControl
    {
        /// <summary>
        /// BeoData has no setter, so only subclasses can assign this.
        /// </summary>
        protected T _BeoData;
        protected string _DefaultTitle;
        private System.ComponentModel.IContainer components = null;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual T BeoData
        {
            get { return _BeoData; }
        }

        [System.ComponentModel.Localizable(true)]
        public virtual string DefaultTitle
        {
            get { return _DefaultTitle; }
            set { _DefaultTitle = value; }
        }

        /// <summary>
        /// Event: ContentChanged
        /// </summary>
        public event EventHandler<System.EventArgs> ContentChanged;

        public BeoEditControl()
        {
            InitializeComponent();
        }

        public virtual void Init(long beoID)
        {
            throw new NotSupportedException();
        }

        public virtual void Init(T beoData)
        {
            throw new NotSupportedException();
        }

        public virtual T SaveChanges()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The base ignores persistent and throws just like the parameterless overload.
        /// </summary>
        public virtual T SaveChanges(bool persistent)
        {
            throw new NotSupportedException();
        }

        public virtual T UndoChanges()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Returns true, so a subclass without field checks reports every state as valid.
        /// </summary>
        public virtual bool ValidateFields()
        {
            return true;
        }

        /// <summary>
        /// Raises ContentChanged with the caller's sender and args; with no subscribers it does
        /// nothing.
        /// </summary>
        protected void ThrowContentChanged(object sender, EventArgs e)
        {
            if (ContentChanged != null)
            {
                ContentChanged(sender, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BeoEditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "BeoEditControl";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
