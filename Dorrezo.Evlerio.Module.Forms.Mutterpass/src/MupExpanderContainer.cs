/*
 * Shows a boolean data flag as the container's text color: white when ContainsData is true, black
 * when false. SetDataBinding ties that flag to a data source's HasChanges property, so a change
 * notification from the source recolors the container. The shorter constructors chain down to the
 * full base constructor, passing null children and disallowing add and delete.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Win;
using Infragistics.Win.UltraWinToolbars;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public class MupExpanderContainer : ExpanderContainer
    {
        private bool _ContainsData = false;
        private IContainer components;

        public bool ContainsData
        {
            get { return this._ContainsData; }
            set
            {
                // The field is stored before SetFont runs, because SetFont reads ContainsData to
                // pick the color.
                this._ContainsData = value;
                SetFont();
            }
        }

        public void SetDataBinding(object datasource)
        {
            // The data source must expose a HasChanges property, or adding this binding fails.
            this.DataBindings.Add("ContainsData", datasource, "HasChanges");
            this.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
        }

        private void SetFont()
        {
            // Layout is suspended while the color changes, and Refresh then redraws the control at
            // once.
            SuspendLayout();
            if (this.ContainsData)
            {
                this.ForeColor = Color.White;
            }
            else
            {
                this.ForeColor = Color.Black;
            }
            ResumeLayout(true);
            this.Refresh();
        }

        public MupExpanderContainer(string text, bool expanded, Color color, Control c, ICollection<ExpanderContainer> childs, bool allowAdd, bool allowDelete)
            : base(text, expanded, color, c, childs, allowAdd, allowDelete)
        {
            this._ContainsData = false;
        }

        public MupExpanderContainer(string text, bool expanded, Color color, Control c, ICollection<ExpanderContainer> childs)
            : this(text, expanded, color, c, childs, false, false)
        {
        }

        public MupExpanderContainer(string text, bool expanded, Color color, Control c)
            : this(text, expanded, color, c, null)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
