namespace Dorrezo.Evlerio.Module.Forms.UI
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;
    using Dorrezo.Evlerio.Module.Forms.WoundDocumentation;
    using Dorrezo.Evlerio.Module.Forms.WoundDocumentation.Properties;

    /// <summary>
    /// A ZoomableControl can scale / zoom all elements contained on it.
    /// </summary>
    public class ZoomableControl : UserControl
    {
        #region Nested Classes

        /// <summary>
        /// Internal wrapper class to save the state of a control.
        /// </summary>
        private class ControlState
        {
            /// <summary>
            /// Original size
            /// </summary>
            private Size _Size;

            /// <summary>
            /// Original location
            /// </summary>
            private Point _Location;

            /// <summary>
            /// Original font
            /// </summary>
            private Font _Font;

            /// <summary>
            /// Whether AutoSize is handled
            /// </summary>
            private bool _Handle;

            /// <summary>
            /// Initializes a new instance of the ZoomableControl.ControlState class.
            /// </summary>
            /// <param name="size">
            /// Size
            /// </param>
            /// <param name="location">
            /// Location
            /// </param>
            /// <param name="font">
            /// Font
            /// </param>
            /// <param name="handle">
            /// Handle AutoSize
            /// </param>
            public ControlState(Size size, Point location, Font font, bool handle)
            {
                this._Size = size;
                this._Location = location;
                this._Font = font;
                this._Handle = handle;
            }

            /// <summary>
            /// Gets Size
            /// </summary>
            public Size Size
            {
                get
                {
                    return this._Size;
                }
            }

            /// <summary>
            /// Gets Location
            /// </summary>
            public Point Location
            {
                get
                {
                    return this._Location;
                }
            }

            /// <summary>
            /// Gets Font
            /// </summary>
            public Font Font
            {
                get
                {
                    return this._Font;
                }
            }

            /// <summary>
            /// Gets Handle
            /// </summary>
            public bool Handle
            {
                get
                {
                    return this._Handle;
                }
            }
        }

        #endregion
       
        #region Fields

        /// <summary>
        /// Flag for switching on/off automated resizing of all controls on the ZoomableControl.
        /// </summary>
        private bool _IsZoomable;

        /// <summary>
        /// Internal collection of the initial state of all controls on the panel.
        /// </summary>
        private Dictionary<int, ControlState> _OriginalControlStates;

        /// <summary>
        /// Stores the current scaling as decimal value, where 1.0 equals original scaling.
        /// </summary>
        private decimal _CurrentScaling = 1;

        /// <summary>
        /// Flag indicating whether the ZoomableControl has been fully initiated.
        /// </summary>
        private bool _IsInitiated;

        #endregion
        #region Events and Delagates

        /// <summary>
        /// Event triggered when the scaling changed
        /// </summary>
        public event EventHandler<ScalingEventArgs> ScalingChanged;

        #endregion
        #region Properties

        /// <summary>
        /// Gets or sets whether the automatic zooming is enabled
        /// </summary>
        public bool IsZoomable
        {
            get
            {
                return _IsZoomable;
            }
            set
            {
                this._IsZoomable = value;
            }
        }

        #endregion
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the ZoomableControl class.
        /// </summary>
        public ZoomableControl()
        {
            // Called first so the paint styles and the initiated flag are set before any child
            // control is added by a derived designer.
            this.Initiate();
            // The control listens to its own event, so any scaling request from
            // ChangeControlSizeRelative or ResetControlSize reaches RecalculateSizes.
            this.ScalingChanged += this.RecalculateSizes;
        }

        #endregion

        #region Overrides

        /// <summary>
        /// trigger when control is loaded, collects all original properties for each contained control.
        /// </summary>
        /// <param name="e">
        /// The Event Args.
        /// </param>
        protected override void OnLoad(EventArgs e)
        {
            this.CheckInitialization();
            base.OnLoad(e);
            // Controls added before load are not recorded by OnControlAdded because the dictionary
            // is still null; this one recursive pass over the whole tree captures them all at
            // their designed size.
            if (this._OriginalControlStates == null)
            {
                this._OriginalControlStates = new Dictionary<int, ControlState>();
                // Registering this control itself is what RecalculateSizes and ResetControlSize
                // check for, so no zooming happens before load.
                this.AddControlToHistory(this);
            }
        }

        /// <summary>
        /// Recalculates all sizes and locations of contained controls when scaling changed
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// Scaling Event Args
        /// </param>
        private void RecalculateSizes(object sender, ScalingEventArgs e)
        {
            // Scaling is ignored until OnLoad has recorded this control.
            if (this._OriginalControlStates == null
                || !this._OriginalControlStates.ContainsKey(this.GetHashCode()))
            {
                return;
            }

            // Hidden during the pass so the children are not repainted one by one at mixed sizes;
            // a control that was hidden before stays hidden.
            bool wasVisible = this.Visible;
            if (wasVisible)
            {
                this.Visible = false;
            }

            foreach (Control control in this.Controls)
            {
                this.ScaleMe(control, e.NextFactor);
            }

            if (wasVisible)
            {
                this.Visible = true;
            }
        }

        /// <summary>
        /// Triggers when a control is added.
        /// </summary>
        /// <param name="e">
        /// The Event args
        /// </param>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            this.CheckInitialization();
            base.OnControlAdded(e);
            this.AddControlToHistory(e.Control);
            foreach (Control control in e.Control.Controls)
            {
                this.AddControlToHistory(control);
            }

            // A control added after a zoom is brought to the current factor at once, for example
            // 1.21 when zoomed in twice.
            this.ScaleMe(e.Control, new SizeF((float)this._CurrentScaling, (float)this._CurrentScaling));
        }

        /// <summary>
        /// Triggers when a control is removed.
        /// </summary>
        /// <param name="e">
        /// The event args.
        /// </param>
        protected override void OnControlRemoved(ControlEventArgs e)
        {
            if (this._OriginalControlStates == null)
            {
                return;
            }

            // Only the removed control's own entry is dropped here; entries for its children are
            // left as they are.
            int key = e.Control.GetHashCode();
            if (this._OriginalControlStates.ContainsKey(key))
            {
                this._OriginalControlStates.Remove(key);
            }

            base.OnControlRemoved(e);
        }
        #endregion

        #region Methods (public)

        /// <summary>
        /// Sets the necessary flags for proper zoomable mode initiation
        /// </summary>
        public void Initiate()
        {
            // Safe to call more than once; the styles are set only on the first call.
            if (this._IsInitiated)
            {
                return;
            }

            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            // Resizing does not force a full repaint; RecalculateSizes shows the control again
            // once all children are scaled.
            this.SetStyle(ControlStyles.ResizeRedraw, false);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.ContainerControl, true);
            this._IsInitiated = true;
        }

        #endregion

        #region Methods (private)

        /// <summary>
        /// Checks whether the controls been initiate correctly when the zooming mode is enabled
        /// </summary>
        private void CheckInitialization()
        {
            if (!this._IsInitiated && this._IsZoomable)
            {
                throw new InvalidOperationException(Resources.ZoomableControl_IncompleteInitializationException);
            }
        }

        /// <summary>
        /// Scales the control based on the original values with certain scaling factors given.
        /// </summary>
        /// <param name="control">
        /// The control.
        /// </param>
        /// <param name="scaleFactorF">
        /// ScaleFactor
        /// </param>
        private void ScaleMe(Control control, SizeF scaleFactorF)
        {
            // With zooming switched off, recorded states are kept but nothing is resized.
            if (!this.IsZoomable)
            {
                return;
            }

            this.CheckInitialization();

            // no state recorded, return
            if (this._OriginalControlStates == null
                || !this._OriginalControlStates.ContainsKey(control.GetHashCode()))
            {
                return;
            }

            // control is known, scale it
            ControlState state = this._OriginalControlStates[control.GetHashCode()];
            // The cast truncates toward zero, so 200 * 1.155 = 231.0 gives 231 and 99.9 would give
            // 99.
            control.Width = (int)(state.Size.Width * scaleFactorF.Width);
            control.Height = (int)(state.Size.Height * scaleFactorF.Height);
            control.Location = new Point(
                (int)(state.Location.X * scaleFactorF.Width),
                (int)(state.Location.Y * scaleFactorF.Height));
            // The font follows the smaller of the two factors so text never grows faster than the
            // narrower dimension. Example: 9 pt with factors 1.1 and 1.21 gives 9.9 pt. Name and
            // style are taken from the current font, only the size from the original.
            control.Font = new Font(
                control.Font.Name,
                state.Font.SizeInPoints * ((scaleFactorF.Width < scaleFactorF.Height)
                                               ? scaleFactorF.Width
                                               : scaleFactorF.Height),
                control.Font.Style);

            // scale all child controls
            foreach (Control childControl in control.Controls)
            {
                this.ScaleMe(childControl, scaleFactorF);
            }
        }

        /// <summary>
        /// Gets an initial state of the control from the internal collection.
        /// </summary>
        /// <param name="control">
        /// The control.
        /// </param>
        /// <returns>
        /// the original state
        /// </returns>
        /// <exception cref="System.InvalidOperationException">
        /// Throws Exception when ControlState isn't known.
        /// </exception>
        private ControlState GetOriginalControlState(Control control)
        {
            // Throws rather than returning a default, so a reset before OnLoad fails loudly
            // instead of sizing to zero.
            if (control == null 
                || _OriginalControlStates == null 
                || !this._OriginalControlStates.ContainsKey(control.GetHashCode()))
            {
                throw new InvalidOperationException(Resources.ZoomableControl_RetrieveOriginalStateException);
            }

            return this._OriginalControlStates[control.GetHashCode()];
        }

        /// <summary>
        /// Resizes the control to a relative size of its current size.
        /// </summary>
        /// <param name="factor">
        /// How much should the control be enlarged or shrunk (1.0 = 100% = no resizing, 0.5 = 50% = 
        /// half size, 1.25 = 125% = 25% larger)
        /// </param>
        public void ChangeControlSizeRelative(double factor)
        {
            // control may become too big or too small
            if (this._CurrentScaling * (decimal)factor >= 10)
            {
                return;
            }

            if (this._CurrentScaling * (decimal)factor <= (decimal)0.1)
            {
                return;
            }

            this._CurrentScaling *= (decimal)factor;
            // Values that round to within 0.05 of 1 snap back to exactly 1 through a full reset.
            // Example: zoom in then out gives 1.1 * 0.9 = 0.99, which resets instead of leaving
            // the layout at 99 %.
            decimal rounding = Math.Round(this._CurrentScaling, 2);
            if (rounding < (decimal)1.05 && rounding > (decimal)0.95)
            {
                this.ResetControlSize();
                return;
            }

            this.OnScalingChanged(new SizeF((float)this._CurrentScaling, (float)this._CurrentScaling));
        }

        /// <summary>
        /// Resets the control to original size and restores the original scaling factor.
        /// </summary>
        public void ResetControlSize()
        {
            // Throws InvalidOperationException when called before OnLoad, because this control has
            // no recorded state yet.
            ControlState state = this.GetOriginalControlState(this);
            this.Size = state.Size;

            // Setting the scale to 1 and raising the event restores every child from its recorded
            // state.
            this._CurrentScaling = 1;
            this.OnScalingChanged(new SizeF((float)this._CurrentScaling, (float)this._CurrentScaling));
        }

        /// <summary>
        /// Adds a specified control and all its children to the history
        /// </summary>
        /// <param name="control">
        /// The control.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// Exception is thrown when control is null
        /// </exception>
        private void AddControlToHistory(Control control)
        {
            if (control == null)
            {
                throw new ArgumentNullException("control", Resources.ArgumentNullException);
            }

            // Stays null for a control already recorded, so its AutoSize is left untouched on a
            // second visit while its children are still walked.
            ControlState state = null;

            // Add control states to internal collection
            if (this._OriginalControlStates != null
                && !this._OriginalControlStates.ContainsKey(control.GetHashCode()))
            {
                state = new ControlState(
                    control.Size,
                    control.Location,
                    control.Font,
                    control.Dock == DockStyle.None);
                this._OriginalControlStates.Add(control.GetHashCode(), state);
            }

            // switch off autosize for controls that are not docked
            if (state != null && state.Handle)
            {
                // AutoSize is switched off through reflection because not every control type
                // exposes it; left on, a control would resize itself back and undo the scaled
                // width and height.
                Type type = control.GetType();
                if (type.GetProperty("AutoSize") != null)
                {
                    type.GetProperty("AutoSize").SetValue(control, false, null);
                }
            }

            // add all children controls to history as well
            TabControl tabControl = control as TabControl;
            if (tabControl == null)
            {
                foreach (Control childControl in control.Controls)
                {
                    this.AddControlToHistory(childControl);
                }
            }
            else
            {
                // Tab pages are walked through TabPages rather than Controls.
                foreach (TabPage child in tabControl.TabPages)
                {
                    this.AddControlToHistory(child);
                }
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Changes the control size relative to its parent, so that it takes up the whole space available.
        /// </summary>
        public virtual void ZoomFit()
        {
            // Fits by height only; the width follows through the same uniform factor. Example:
            // parent 600 high, client 400 high gives 1.5. Throws when there is no parent, and a
            // zero client height yields an infinite factor that fails the decimal conversion.
            double factor = (double)this.Parent.Height / (double)this.ClientRectangle.Height;
            this.ChangeControlSizeRelative(factor);
        }

        /// <summary>
        /// Enlarge the control by 10%
        /// </summary>
        public virtual void ZoomIn()
        {
            this.ChangeControlSizeRelative(1.1);
        }

        /// <summary>
        /// Resets the control to it's original size and position
        /// </summary>
        public virtual void RestoreOriginalSize()
        {
            this.ResetControlSize();
        }

        /// <summary>
        /// Shrink the control by 10% of the current size
        /// </summary>
        public virtual void ZoomOut()
        {
            this.ChangeControlSizeRelative(0.9);
        }

        /// <summary>
        /// Triggers all registered event handlers
        /// </summary>
        /// <param name="newScalFactor">
        /// The scal Factor.
        /// </param>
        protected virtual void OnScalingChanged(SizeF newScalFactor)
        {
            // No handler attached means no scaling, although the constructor always attaches
            // RecalculateSizes.
            if (this.ScalingChanged != null)
            {
                this.ScalingChanged(this, new ScalingEventArgs(newScalFactor));
            }
        }

        #endregion
    }
}
