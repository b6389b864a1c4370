using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Dorrezo.FormDesigner.Common;

namespace Dorrezo.FormDesigner.FormElements
{
    /// <summary>
    /// Container that rescales its children from their first recorded size, location, font and
    /// background image, keyed by each control's hash code.
    /// </summary>
    public class ZoomableControl : UserControl
    {
        #region members

        private bool _IsZoomable;
        private decimal _CurrentScaling = 1;
        /// <summary>
        /// Keys are GetHashCode values, so two controls with equal hash codes share one entry and
        /// the second keeps the first's state.
        /// </summary>
        private Dictionary<int, ControlState> _OriginalControlStates;
        private bool _IsInitiated;
        private EventHandler<ScalingEventArgs> _ScalingChanged;

        #endregion

        public ZoomableControl()
        {
            // Styles are set first so that controls added during construction pass the
            // initialization check.
            Initiate();
            this.ScalingChanged += RecalculateSizes;
            // The dictionary exists before this control records itself; RecalculateSizes returns
            // early until this control's own entry is present.
            _OriginalControlStates = new Dictionary<int, ControlState>();
            //take original control state for control[this]
            AddControlToHistory(this);
        }
        /// <summary>
        /// The event for a control change in scaling.
        /// </summary>
        public event EventHandler<ScalingEventArgs> ScalingChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                _ScalingChanged += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                _ScalingChanged -= value;
            }

        }

       
        /// <summary>
        /// Is the control zoomable.
        /// </summary>
        public bool IsZoomable
        {
            get { return this._IsZoomable; }
            set{ this._IsZoomable = value; }
        }

        /// <summary>
        /// Gets the current scaling.
        /// </summary>        
        /// <value>The current scaling.</value>
        public decimal CurrentScaling
        {
            get
            {
                return _CurrentScaling;
            }
        }

        #region private functions

        /// <summary>
        /// Rescale/resize all child-controls of this control.
        /// </summary>
        private void RecalculateSizes(object sender, ScalingEventArgs e)
        {
            // Nothing is rescaled until this control's own state is recorded.
            if (_OriginalControlStates == null || !_OriginalControlStates.ContainsKey(this.GetHashCode()))
            {
                return;
            }
            // to avoid flickering we switch off visibilty
            bool wasVisible = this.Visible;
            if (wasVisible)
            {
                this.Visible = false;
            }
            // resize all child controls            
            foreach (Control control in this.Controls)
            {
                //..we use the next scaling factor because at this point we don't know why we've got 
                //activated. At this time, the current scaling is the old value.
                ScaleMe(control, e.NextFactor);                
            }
            // Visibility is switched back on only if it was on before scaling.
            if (wasVisible)
            {
                this.Visible = true;
            }
        }

        #endregion 

        #region protected overrides

        /// <summary>
        /// Occurs when adding a new control
        /// </summary>        
        /// <param name="e">Event args</param>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            CheckInitialization();            
            base.OnControlAdded (e);
            // Registration runs after the base handler, so the added control is already a child
            // when it is scaled.
            RegisterControl(e.Control);
        }

        /// <summary>
        /// Occurs when removing a control
        /// </summary>        
        /// <param name="e">Event args</param>
        protected override void OnControlRemoved(ControlEventArgs e)
        {
            // Removal events can arrive before the dictionary exists during construction.
            if (_OriginalControlStates == null)
            {
                return;
            }
            UnregisterControl(e.Control);
            base.OnControlRemoved (e);
        }

        #endregion protected overrides

        #region protected functions

        /// <summary>
        /// Register control for zooming.
        /// </summary>
        /// <param name="control">The control.</param>
        protected internal void RegisterControl(Control control)
        {
            CheckInitialization();            
            if (control == null)
            {
                throw new ArgumentNullException("control");
            }

            AddControlToHistory(control);
            foreach (Control child in control.Controls)
            {
                AddControlToHistory(child);
            }
            // A newly added control is scaled at once to the current zoom, so it matches the other
            // children.
            ScaleMe(control, new SizeF((float) _CurrentScaling, (float) _CurrentScaling));
        }

        /// <summary>
        /// Removes the control from the state hash.
        /// </summary>        
        /// <param name="control">The control.</param>
        protected internal void UnregisterControl(Control control)
        {
            if (control == null)
            {
                throw new ArgumentNullException("control");
            }
            int hashCode = control.GetHashCode();
            if (_OriginalControlStates.ContainsKey(hashCode))
            {
                _OriginalControlStates.Remove(hashCode);                
            }
        }

        #endregion protected functions

        /// <summary>
        /// Repeated calls only apply the styles once.
        /// </summary>
        public void Initiate()
        {
            if (_IsInitiated)
            {
                return;
            }
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);                 
            SetStyle(ControlStyles.ResizeRedraw, false); 
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.ContainerControl, true);
            _IsInitiated = true;
        }

        #region private functions

        /// <summary>
        /// Checks the initialization.
        /// </summary>
        private void CheckInitialization()
        {
            if (!_IsInitiated)
            {
                // Only a zoomable control that has not run Initiate throws.
                if (_IsZoomable)
                {
                    throw new InvalidOperationException();
                }                
            }
        }

        /// <summary>
        /// Method handles scaling of size and location of the control and all its child controls.
        /// </summary>
        /// <param name="control">The control to handle.</param>
        /// <param name="scaleFactorF">The scale factor for size and location.</param>        
        private void ScaleMe(Control control, SizeF scaleFactorF)
        {
            // When zooming is off, scaling does nothing, although the recorded states are still
            // kept.
            if (!this.IsZoomable)
            {
                return;
            }
            CheckInitialization();
            if (_OriginalControlStates == null || !_OriginalControlStates.ContainsKey(control.GetHashCode()))
            {
                return;
            }
            ControlState origin = _OriginalControlStates[control.GetHashCode()];

            // Sizes come from the recorded originals, not the current values, so repeated zooms do
            // not accumulate rounding; e.g. width 100 at 1.21 gives 121.
            control.Width = (int)(origin.Size.Width * scaleFactorF.Width);
            control.Height = (int)(origin.Size.Height * scaleFactorF.Height);
            control.Location = new Point((int)(origin.Location.X * scaleFactorF.Width), (int)(origin.Location.Y * scaleFactorF.Height));
            
            if (origin.Image != null)
            {
                Image tempImage = control.BackgroundImage;
                Image newImage = new Bitmap(origin.Image, (int) (origin.Image.Width*scaleFactorF.Width),
                                            (int) (origin.Image.Height*scaleFactorF.Height));
                control.BackgroundImage = newImage;
                // The original image is kept for later rescaling; only a previously generated copy
                // is disposed.
                if (!ReferenceEquals(tempImage, origin.Image))
                {
                    tempImage.Dispose();
                }
            }

            // Fonts of UserControl instances are left alone; other controls use the smaller of the
            // two factors, e.g. 10 pt at 1.1 gives 11 pt.
            if (!(control is UserControl))
            {
                // The size is taken from the original font while name and style come from the
                // current font.
                control.Font = new Font(control.Font.Name, origin.Font.SizeInPoints *
                                        (scaleFactorF.Width < scaleFactorF.Height ?
                                        scaleFactorF.Width : scaleFactorF.Height), control.Font.Style);
            }

            foreach (Control child in control.Controls)
            {
                ScaleMe(child, scaleFactorF);
            }
        }

        /// <summary>
        /// Gets the control state of the control. InvalidOperationException is thrown if control is not
        /// registered.
        /// </summary>
        /// <param name="control">The control.</param>
        /// <returns>Instance of <see cref="ControlState"/></returns>
        private ControlState GetOriginalControlState(Control control)
        {
            if (control == null || _OriginalControlStates == null || !_OriginalControlStates.ContainsKey(control.GetHashCode()))
            {
                throw new InvalidOperationException();
            }
            return _OriginalControlStates[control.GetHashCode()];
        }

        /// <summary>
        /// This function scales the complete control according to the current scaling factor value (=scaling).
        /// </summary>
        /// <remarks>This will let originally designed control grow or shrink but gives no possibility to
        /// restore original size other then twizzling the scaling factor. This function is used internally
        /// by <see cref="ZoomIn"/> and <see cref="ZoomOut()"/>.</remarks>        
        /// <param name="factor">The relative increment.</param>        
        protected void ChangeControlSizeRelative(double factor)
        {
            // see if control will get bigger then 1.000%
            if (_CurrentScaling * (decimal) factor >= 10)
            {
                return;
            }
            // see if control will get smaller then 10%
            if (_CurrentScaling * (decimal) factor <= 0.1M)
            {
                return;
            }            
            if (_CurrentScaling == 1)
            {
                RecordOwnSize();
            }
            _CurrentScaling *= (decimal) factor;
            decimal scale = Math.Round(_CurrentScaling, 2);
            // see if we got back to where we started from
            if (scale < 1.05M && scale > 0.95M)
            {
                ResetControlSize();
                return;
            }
            OnScalingChanged(new SizeF((float) _CurrentScaling, (float) _CurrentScaling));
        }

        /// <summary>
        /// Resets the control size to its original values.
        /// </summary>        
        private void ResetControlSize()
        {
            if (_CurrentScaling == 1)
            {
                RecordOwnSize();
            }
            ControlState originControl = GetOriginalControlState(this);
            // The container's own size is restored from its record; children are reset through the
            // ScalingChanged handler.
            Size = originControl.Size;           
            _CurrentScaling = 1;
            OnScalingChanged(new SizeF((float) _CurrentScaling, (float) _CurrentScaling));
        }

        /// <summary>
        /// Records the container's current size and location as its unscaled state.
        /// </summary>
        private void RecordOwnSize()
        {
            ControlState old = GetOriginalControlState(this);
            _OriginalControlStates[this.GetHashCode()] = new ControlState(Size, Location, old.Font, old.Image, old.Handle);
        }

        /// <summary>
        /// Adds the control to history history hash.
        /// </summary>        
        /// <param name="control">The control to add.</param>
        private void AddControlToHistory(Control control)
        {
            if (control == null)
            {
                throw new ArgumentNullException("control");
            }
            ControlState state = null;
            //Store the control's orginal states only once, because remember this.Controls is recursive
            if (_OriginalControlStates != null && !_OriginalControlStates.ContainsKey(control.GetHashCode()))
            {
                // The Handle flag is true only for undocked controls.
                state = new ControlState(control.Size,
                                         control.Location,
                                         control.Font,
                                         control.BackgroundImage,
                                         control.Dock == DockStyle.None);
                _OriginalControlStates.Add(control.GetHashCode(), state);
            }
            // AutoSize is switched off only for undocked controls on first registration, so the
            // assigned sizes are not overridden.
            if (state != null && state.Handle)
            {
                Type type = control.GetType();
                if (type.GetProperty("AutoSize") != null)
                    type.GetProperty("AutoSize").SetValue(control, false, new object[0]);
            }
            TabControl tab = control as TabControl;
            if (tab == null)
            {
                foreach (Control child in control.Controls)
                {
                    AddControlToHistory(child);
                }
            }
            else
            {
                // Tab pages are walked through TabPages rather than Controls.
                foreach (TabPage page in tab.TabPages)
                {
                    AddControlToHistory(page);
                }
            }
        }

      
        #endregion private functions
      
        #region public functions

        /// <summary>
        /// This function calculates a new scaling for this control to fit into its parents
        /// client area.
        /// </summary>
        public virtual void ZoomFit()
        {
            // The factor compares parent height with client height only, so width may still
            // overflow; a null Parent throws here.
            double factor = (double)this.Parent.Height / this.ClientRectangle.Height / (double)_CurrentScaling;
            ChangeControlSizeRelative(factor);
        }

        /// <summary>
        /// Calls <see cref="ChangeControlSizeRelative"/> with a relative factor of 1,1.
        /// </summary>
        public virtual void ZoomIn()
        {
            ChangeControlSizeRelative(1.1);
        }

        /// <summary>
        /// Restores the original size of the control.
        /// </summary>
        public virtual void RestoreOriginalSize()
        {
            ResetControlSize();
        }

        /// <summary>
        /// Calls <see cref="ChangeControlSizeRelative"/> with a relative factor of 0.9.
        /// </summary>
        public virtual void ZoomOut()
        {
            ChangeControlSizeRelative(0.9);
        }

        /// <summary>
        /// The handler field is read, then invoked; handlers receive the new factor before
        /// CurrentScaling is used by callers.
        /// </summary>
        protected virtual void OnScalingChanged(SizeF newScalFactor)
        {
            if (_ScalingChanged != null)
            {
                ScalingEventArgs e = new ScalingEventArgs(newScalFactor );
                _ScalingChanged(this, e);
            }
        }
        #endregion

        #region nested classes

        /// <summary>
        /// Control state class.
        /// </summary>
        private class ControlState
        {
            #region members
            private System.Drawing.Size _Size;            
            private System.Drawing.Point _Location;
            private System.Drawing.Font _Font;
            private Image _Image;
            private bool _Handle;
            #endregion members

            public Size Size
            {
                get { return _Size; }
            }


            public Point Location
            {
                get { return _Location; }
            }

            public Font Font
            {
                get { return _Font; }               
            }

            public bool Handle
            {
                get { return _Handle; }
            }

            public Image Image
            {
                get { return _Image; }
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="ControlState"/> class.
            /// </summary>           
            /// <param name="size">The client size.</param>
            /// <param name="location">The client location.</param>
            public ControlState(Size size, Point location, Font font, Image image, bool handle)
            {
                _Size = size;
                _Location = location;
                _Font = font;                
                _Handle = handle;
                _Image = image;
            }           
        }

        #endregion nested classes
    }
}
