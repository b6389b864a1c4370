/*
 * Zooms a user control by recording the original size, location, font and background image of
 * itself and its descendants, keyed by each control's hash code, and rescaling them from those
 * records. The constructor records this control, and OnControlAdded records each new child subtree
 * and scales it to the current factor. ZoomIn, ZoomOut, ZoomFit and RestoreOriginalSize change the
 * factor, and OnScalingChanged rescales the children before raising ScalingChanged. Every size is
 * computed from the recorded originals, so factors are absolute and repeated zooming does not
 * build up rounding. No control is resized unless IsZoomable is true.
 */
#pragma warning disable 0067
#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Core
{
	[ToolboxItem(false)]
	public class ZoomableControl : UserControl
	{
	      #region private class ControlState

	    /// <summary>
	    /// Snapshot of a control taken the first time it is recorded; Handle is true when the
	    /// control was undocked at that moment, which is also when its AutoSize is switched off.
	    /// </summary>
	    private class ControlState
	    {
	        #region declarations
            
	        private Size _Size;
	        private Point _Location;
	        private Font _Font;
	        private Image _Image;

            private bool _Handle;
            
            #endregion            
            
            #region properties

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

            #endregion
            
            #region constructor

            public ControlState(Size size, Point location, Font font, Image image, bool handle)
	        {
	            _Size = size;
	            _Location = location;
	            _Font = font;
                _Handle = handle;
                _Image = image;
	        }

            #endregion
        }

        #endregion
        
        #region declaration

        int _MarginX;
		bool _IsZoomable;

        /// <summary>
        /// The key is Control.GetHashCode(), so each control is recorded at most once; an entry
        /// stays until UnregisterControl removes that one control.
        /// </summary>
        Dictionary<int, ControlState> _OriginalControlStates;
        
        /// <summary>
        /// IsScaled compares against this exact value, so any factor other than 1 counts as scaled.
        /// </summary>
        const decimal _NotScaled = 1M;
        /// <summary>
        /// The factor last applied; relative zoom steps keep it strictly between 0.1 and 10.
        /// </summary>
        decimal _CurrentScaling = 1M;
        bool _IsInitiated;

        #endregion

        #region constructor

        public ZoomableControl()
		{
            //Add histoy
            Initiate();
            // The dictionary must exist before this control is recorded, because
            // AddControlToHistory stores nothing while it is null; ResetControlSize and
            // OnScalingChanged both depend on this control's entry.
            _OriginalControlStates = new Dictionary<int, ControlState>();
            AddControlToHistory(this);
        }
        #endregion

        #region public events
        /// <summary>
        /// Raised after the children are rescaled, carrying the factor used for both axes.
        /// </summary>
        public event EventHandler<ScalingEventArgs> ScalingChanged;
        #endregion

        #region properties
		
        /// <summary>
        /// When false, ScaleMe returns at once, so the factor can still change while no control is
        /// resized.
        /// </summary>
        public bool IsZoomable
        {
            get { return _IsZoomable; }
            set { _IsZoomable = value; }
        }

		public bool IsScaled
		{
			get { return CurrentScaling != _NotScaled; }
		}

		public decimal CurrentScaling
		{
			get { return _CurrentScaling; }
		}

		public bool IsScaledToFitParent
		{
			get { return _CurrentScaling == ScaleFactorToFitParent(); }
		}

		public decimal ScaleFactorToFitParent()
		{
		    // Fits the first child's original width, plus MarginX on each side, into the parent's
		    // width, rounded to two decimals: a parent 1000 wide, a child 800 wide and a margin of
		    // 50 give 1000/900 = 1.11. It needs a parent, at least one child and that child's
		    // record.
		    Control content = Controls[0];
			var orig_width = _OriginalControlStates[content.GetHashCode()].Size.Width + 2*MarginX;
			return Math.Round((decimal)Parent.Width/orig_width, 2);
		}

        public int MarginX
        {
            get { return _MarginX; }
            set { _MarginX = value; }
        }
        #endregion

        #region override methods
       
        protected override void OnControlAdded(ControlEventArgs e)
        {
	        // A new child is recorded with its whole subtree and then scaled to the current
	        // factor, so controls added after zooming match the rest.
	        CheckInitialization();
            base.OnControlAdded(e);
		    RegisterControl(e.Control);
	    }

		protected override void OnControlRemoved(ControlEventArgs e)
		{
			// Nothing can be unregistered before the dictionary exists.
			if (_OriginalControlStates == null) return;
			UnregisterControl(e.Control);
			base.OnControlRemoved(e);
		}

        #endregion

        #region internal methods

        protected internal void RegisterControl(Control control)
        {
			CheckInitialization();

			if (control == null)
            {
                throw new ArgumentNullException("control");
            }

            AddControlToHistory(control);
	        // AddControlToHistory already walked every descendant, so this pass over direct
	        // children finds each key present and stores nothing new.
	        foreach (Control child in control.Controls)
	        {
				AddControlToHistory(child);
	        }
			
            // Because scaling starts from the recorded originals, a control added at factor 1.21
            // is drawn at 1.21 times its own recorded size.
            ScaleMe(control, new SizeF((float)_CurrentScaling, (float)_CurrentScaling));
        }

        protected internal void UnregisterControl(Control control)
        {
            if (control == null)
            {
                throw new ArgumentNullException("control");
            }

            // Only this control's entry is removed; its descendants keep theirs.
            int key = control.GetHashCode();
            if (_OriginalControlStates.ContainsKey(key))
            {
                _OriginalControlStates.Remove(key);
            }
        }

        public void Initiate()
        {
            // Runs once: it turns on double-buffered user painting, all painting in WM_PAINT and
            // container behaviour, and turns off redraw on resize.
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

        #endregion

        #region private methods

        private void CheckInitialization()
        {
            // Throws only for a zoomable control whose Initiate has not run; the constructor calls
            // Initiate, so this normally passes.
            if (_IsInitiated == false && _IsZoomable)
            {
                throw new InvalidOperationException();
            }
        }

        private void ScaleMe(Control control, SizeF scaleFactorF)
        {
            if (IsZoomable == false)
            {
                return;
            }
            CheckInitialization();
            // Returning for an unrecorded control also leaves its children unscaled, since the
            // recursion below is never reached.
            if (_OriginalControlStates == null || !_OriginalControlStates.ContainsKey(control.GetHashCode()))
            {
	            return;
            }

	        ControlState originalControl = _OriginalControlStates[control.GetHashCode()];
			
            // Sizes come from the recorded original and are truncated by the int cast: width 205
            // at factor 1.1 becomes 225.
            control.Width = (int)(originalControl.Size.Width * scaleFactorF.Width);
            control.Height = (int)(originalControl.Size.Height * scaleFactorF.Height);

	        // A user control with children keeps its location and font; every other control gets
	        // both scaled.
	        if (!(control is UserControl && control.HasChildren))
	        {
		        control.Location = new Point((int)(originalControl.Location.X*scaleFactorF.Width),(int)(originalControl.Location.Y*scaleFactorF.Height));
				var oldFont = control.Font;
				// The font size is the original point size times the smaller factor; every caller
				// here passes equal width and height factors, so in practice that is the single
				// zoom factor.
				control.Font = new Font(control.Font.Name, originalControl.Font.SizeInPoints * ((scaleFactorF.Width < scaleFactorF.Height) ? scaleFactorF.Width : scaleFactorF.Height), control.Font.Style);
				// The original font and a font inherited from the parent are still in use elsewhere.
				if (oldFont != originalControl.Font && (control.Parent == null || oldFont != control.Parent.Font))
					oldFont.Dispose();
	        }

	        //Scale image, if any
	        if (originalControl.Image != null)
	        {
		        var oldImage = control.BackgroundImage;
                // The bitmap is always resized from the original image, never from the current
                // one, so repeated zooms do not degrade it.
                Image newImage = new Bitmap(originalControl.Image, (int)(originalControl.Image.Width * scaleFactorF.Width), (int)(originalControl.Image.Height*scaleFactorF.Height));
                control.BackgroundImage = newImage;
                //In some cases (when using settings model) the image object is shared with FormSettingsHandler,
                //therefore we must be careful not to dispose it here.
                if (oldImage != originalControl.Image)
                    oldImage.Dispose();
	        }

			foreach (Control child in control.Controls)
            {
                // The same absolute factor is applied to every descendant.
                ScaleMe(child, scaleFactorF);
            }
        }

        private ControlState GetOriginalControlState(Control control)
        {
            // Throws InvalidOperationException when the control is null or was never recorded.
            if (control == null || _OriginalControlStates == null || !_OriginalControlStates.ContainsKey(control.GetHashCode()))
            {
                throw new InvalidOperationException();
            }
            return _OriginalControlStates[control.GetHashCode()];
        }

	    protected void ChangeControlSizeRelative(double factor)
	    {
            const int maxValue = 10;
            // 0.1, written as 1 with one decimal place.
            var minValue = new decimal(1, 0, 0, false, 1);
            // A step whose result would reach 10 or more, or 0.1 or less, is dropped and the
            // factor stays unchanged.
            if ((_CurrentScaling * (decimal)factor) >= maxValue) //max zoom level
            {
                return;
            }
            if ((_CurrentScaling * (decimal)factor) <= minValue) //Min zoom level
            {
                return;
            }
	        
            // Steps multiply: two ZoomIn calls from 1 give 1.1 and then 1.21.
            _CurrentScaling = _CurrentScaling * (decimal)factor;
            decimal roundResult = Math.Round(_CurrentScaling, 2);
            // Anything that rounds to strictly between 0.95 and 1.05 snaps back to exactly 1
            // through a full reset; ZoomIn then ZoomOut gives 1.1 × 0.9 = 0.99, which resets.
            if (roundResult < 1.05M && roundResult > 0.95M)
            {
                ResetControlSize();
                return;
            }
            OnScalingChanged(new SizeF(((float)_CurrentScaling), ((float)_CurrentScaling)));
        }

        protected void ChangeControlSizeAbsolute(double factor)
        {
            // ZoomFit uses this to jump straight to a computed factor, without the 0.1 to 10
            // limits or the snap back to 1.
            OnScalingChanged(new SizeF((float)factor, (float)factor));
            _CurrentScaling = (decimal)factor;
        }

	    private void ResetControlSize()
	    {
            // Restores this control's own recorded size as well as rescaling the children to 1;
            // throws if this control was never recorded.
            ControlState originalControl = GetOriginalControlState(this);
	        Size = originalControl.Size;
	        _CurrentScaling = 1;
            OnScalingChanged(new SizeF(((float)_CurrentScaling), ((float)_CurrentScaling)));
        }

		private void AddControlToHistory(Control control)
		{


			if (control == null)
			{
				throw new ArgumentNullException("control");
			}

			ControlState historyItem = null;
			// Only the first sighting is stored, so a later scaled state never overwrites an
			// original; while the dictionary is null nothing is stored, but the walk into children
			// still runs.
			if (_OriginalControlStates != null && !_OriginalControlStates.ContainsKey(control.GetHashCode()))
			{
				//Save original state
				historyItem = new ControlState(control.Size,
												control.Location,
												control.Font,
                                                control.BackgroundImage,
												control.Dock == DockStyle.None);
				_OriginalControlStates.Add(control.GetHashCode(), historyItem);
			}

            // We set autoSize to false when registering the control in ZoomableControl so that a non dock control doesn't change size when we later on change the location of the controls inside the control.
            // For example when we set the location to be relative to the parent in ZoomableControl. Any control that is non-dock.
            if (historyItem != null && historyItem.Handle)
            {
                // Reflection lets any control type with a public AutoSize property be switched off
                // the same way.
                var controlType = control.GetType();
                if (controlType.GetProperty("AutoSize") != null)
                {
                    controlType.GetProperty("AutoSize").SetValue(control, false, null);
                }
            }

		    // A TabControl is walked through its TabPages; every other control is walked through
		    // its Controls.
		    var tabControl = (control as TabControl);

		    if (tabControl == null)
		    {
				//Add childstates
				foreach (Control child in control.Controls)
				{
					AddControlToHistory(child);
				}
		    }
		    else
		    {
				foreach (TabPage tabPage in tabControl.TabPages)
				{
					AddControlToHistory(tabPage);
				}
		    }
		}

		public virtual void ZoomFit()
		{
			decimal newScalingFactor = ScaleFactorToFitParent();
			// When the fit factor already equals the current one nothing is rescaled and no event
			// is raised.
			if (CurrentScaling != newScalingFactor)
			{
				ChangeControlSizeAbsolute((double)newScalingFactor);
			}
		}

		public virtual void ZoomIn()
		{
			ChangeControlSizeRelative(1.1D);
		}

		public virtual void RestoreOriginalSize()
		{
            ResetControlSize();
		}

		public virtual void ZoomOut()
		{
			ChangeControlSizeRelative(0.9D);
		}

	    protected virtual void OnScalingChanged(SizeF newScalFactor)
		{
	        // Nothing is scaled and no event is raised until this control itself has been
	        // recorded.
	        if (_OriginalControlStates == null || !_OriginalControlStates.ContainsKey(GetHashCode()))
	        {
	            return;
	        }

            SuspendLayout();

			foreach (Control content in Controls)
            {
                ScaleMe(content, newScalFactor);
            }

            // ResumeLayout(true) forces a single layout pass after all children have been resized.
            ResumeLayout(true);
            if (ScalingChanged != null) ScalingChanged(this, new ScalingEventArgs(newScalFactor));    
		}
        #endregion
	}

    /// <summary>
    /// NewSize holds the scale factor rather than a pixel size, with equal width and height from
    /// every caller here.
    /// </summary>
    public class ScalingEventArgs : EventArgs
    {
        SizeF _NewSize;

        public ScalingEventArgs(SizeF factor)
        {
            _NewSize = factor;
        }

        public SizeF NewSize
        {
            get
            {
                return _NewSize;
            }
        }
    }
}
#pragma warning restore 1591
#pragma warning restore 0067
