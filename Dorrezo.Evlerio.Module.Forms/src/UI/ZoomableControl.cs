namespace Dorrezo.Evlerio.Module.Forms.UI {

	using System;
	using System.ComponentModel;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Windows.Forms;
	using Dorrezo.Evlerio.Client.UI;

	/// Windows.Form control which can be initialitzed to be zoomable by setting <see cref="IsZoomable"/> to <value>true</value>.
	[ToolboxItem(false)]
	public class ZoomableControl : UserControl {

		/// <summary>
		/// Only ScaleMe reads this flag. When it is false, OnSizeChanged still resizes this control
		/// but leaves the subcontrols as they are.
		/// </summary>
		private bool _IsZoomable = false;
		/// <summary>
		/// Factor relative to the recorded original size of this control; 1 means the original
		/// size.
		/// </summary>
		private decimal _CurrentScaling = 1;
		/// <summary>
		/// Keyed by each control's GetHashCode. Stays null until the first OnLoad, so
		/// AddControlToHistory records nothing before then.
		/// </summary>
		private Dictionary<int, ControlState> _OriginalControlStates = null;
		/// <summary>
		/// Set once by Initiate; later Initiate calls return without touching the styles again.
		/// </summary>
		private bool _IsInitiated = false;

		/// Gets or sets whether the control and the subcontrols should be zoomable or not.
        public bool IsZoomable {
			get {
				return _IsZoomable;
			}
			set {
				// Setting true before Initiate makes the next load, resize or control add throw
				// InvalidOperationException from CheckInitialization.
				_IsZoomable = value;
			}
		}

		/// ZoomableControl
		public ZoomableControl() {
		}

		/// OnLoad
		protected override void OnLoad(EventArgs e) {
			// check logical prerequisites
			CheckInitialization();
			// standard on load
			base.OnLoad(e);
			// add control structure to control hierarchy if not exist
			if (_OriginalControlStates == null) {
				// Created only on the first load. The sizes, locations and fonts captured here are
				// the reference for all later scaling, and later loads keep this snapshot.
				_OriginalControlStates = new Dictionary<int, ControlState>();
				// Records this control and every descendant. Controls added before this point were
				// skipped because the cache was still null.
				AddControlToHistory(this);
			}
			// foreach subcontrol on this control
			foreach (Control subControl in Controls) {
				// reset anchor, manual scaling and so on
				ResetControlProperties(subControl);
			}
		}

		/// OnSizeChanged
		protected override void OnSizeChanged(EventArgs e) {
			// check logical prerequisites
			CheckInitialization();
			// call base method
			base.OnSizeChanged(e);
			// check state
			if (_OriginalControlStates == null || !_OriginalControlStates.ContainsKey(GetHashCode())) {
				// nothing to do
				return;
			}
			// retrieve original state from cache
			ControlState originalState = _OriginalControlStates[GetHashCode()];
			// create scale factor respective the original size
			SizeF scaleFactorF = new SizeF((float)((double)Size.Width / (double)originalState.Size.Width), (float)((double)Size.Height / (double)originalState.Size.Height));
			// a little bit prettier in process of resizing
			bool wasVisible = this.Visible;
			if (wasVisible) {
				this.Visible = false;
			}
			try {
				// foreach subcontrol of this control
				foreach (Control subControl in this.Controls) {
					// zoom concrete subcontrol
					ScaleMe(subControl, scaleFactorF);
				}
			} finally {
				// a little bit prettier in process of resizing
				if (wasVisible) {
					this.Visible = true;
				}
			}
		}

		// OnControlAdded
		protected override void OnControlAdded(ControlEventArgs e) {
			// check logical prerequisites
			CheckInitialization();
			// regular on control added
			base.OnControlAdded(e);
			// iterate subcontrols
			foreach (Control subControl in e.Control.Controls) {
				// add control to history
				AddControlToHistory(subControl);
			}
			// add control to history
			AddControlToHistory(e.Control);
		}

		/// Initiates this <see cref="Dorrezo.Evlerio.Module.Forms.UI.ZoomableControl"/> properly.
		public virtual void Initiate() {
			// double set check
			if (_IsInitiated) {
				// do not initiate twice
				return;
			}
			// set styles to prevent flicker
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			// don't redraw on resize without the use in SizeChanged
			SetStyle(ControlStyles.ResizeRedraw, false);
			// use double buffering helps it display faster and with less flickering
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			// since i handle the paint
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.ContainerControl, true);
			// set initializing flag
			_IsInitiated = true;
		}

		/// CheckInitialization
		private void CheckInitialization() {
			// check zoomability
			if (!_IsInitiated && _IsZoomable) {
				// logical error
				throw new InvalidOperationException(SR.ZoomableControl_IncompleteInitializationException);
			}
		}

		/// ScaleMe
		private void ScaleMe(Control control, SizeF scaleFactorF) {
			// check zoomability
			if (!IsZoomable) {
				return;
			}
			// validate initialization
			CheckInitialization();

			// check state
			if (_OriginalControlStates == null || !_OriginalControlStates.ContainsKey(control.GetHashCode())) {
				// nothing to do
				return;
			}
			// retrieve original state from cache
			ControlState originalState = _OriginalControlStates[control.GetHashCode()];

			// resize size
			control.Width = (int)(originalState.Size.Width * scaleFactorF.Width); 
			// Bounds come from the recorded original times the factor, not from the current
			// bounds, so truncation does not build up over repeated resizes. For example, original
			// width 200 at factor 1.5 gives 300. The font takes the smaller factor so text fits
			// both axes: 10pt at 1.5 x 1.2 becomes 12pt.
			control.Height = (int)(originalState.Size.Height * scaleFactorF.Height);
			// relocate location
			control.Location = new Point((int)(originalState.Location.X * scaleFactorF.Width), (int)(originalState.Location.Y * scaleFactorF.Height));
			// change font
			control.Font = new Font(control.Font.Name, originalState.Font.SizeInPoints * (scaleFactorF.Width < scaleFactorF.Height ? scaleFactorF.Width : scaleFactorF.Height), control.Font.Style);
			// foreach subcontrol
			foreach (Control subControl in control.Controls) {
				// recursive call
				ScaleMe(subControl, scaleFactorF);
			}
		}

		/// AddControlToHistory
		private void AddControlToHistory(Control control) {
			// check prerequisites
			if (control == null) {
				throw new ArgumentNullException("control", SR.ArgumentNullException);
			}
			// check for null because on load happens before life cycle has been set up
			if (_OriginalControlStates != null && !_OriginalControlStates.ContainsKey(control.GetHashCode())) {
				// add control to cache
				_OriginalControlStates.Add(control.GetHashCode(), new ControlState(control.Size, control.Location, control.Font));
			}
			// foreach subcontrol on control
			foreach (Control subControl in control.Controls) {
				// recursive call
				AddControlToHistory(subControl);
			}
		}

		/// Get the original control state of a control on this <see cref="ZoomableControl"></see> instance.
		public ControlState GetOriginalControlState(Control control) {
			// check parameter and logical state
			if (control == null || _OriginalControlStates == null || !_OriginalControlStates.ContainsKey(control.GetHashCode())) {
				// Throws before OnLoad, while the cache is null, and for controls never recorded.
				// The size methods below therefore need a loaded control.
				throw new InvalidOperationException(SR.ZoomableControl_RetrieveOriginalStateException);
			}
			// return retrieved state
			return _OriginalControlStates[control.GetHashCode()];
		}

		/// Change the control size of this <see cref="ZoomableControl"></see> instance.
		/// <param name="factor">the factor the original size is multiplied with.</param>
		public void ChangeControlSizeAbsolute(double factor) {
			// get original state
			ControlState originalState = GetOriginalControlState(this);
			// change size absolutely
			this.Size = new Size((int)(originalState.Size.Width * factor), (int)(originalState.Size.Height * factor));
			// set new current factor
			_CurrentScaling = (decimal)factor;
		}

		/// Change the control size of this <see cref="ZoomableControl"></see> instance.
		/// <param name="factor">the factor the current scaling is multiplied with.</param>
		public void ChangeControlSizeRelative(double factor) {
			// max borders
			if (_CurrentScaling * ((decimal)factor) >= 10) {
				// The limits apply to the product and leave the scaling unchanged when hit.
				// ChangeControlSizeAbsolute does not check them. A rounded scaling strictly
				// between 0.95 and 1.05 snaps back to the exact original size: 1.1 then 0.9 gives
				// 0.99, which resets to 1.
				MessageDialog.Show(this, "Die maximale Darstellungsgröße wurde erreicht.");
				return;
			} else if (_CurrentScaling * ((decimal)factor) <= 0.1m) {
				MessageDialog.Show(this, "Die minimale Darstellungsgröße wurde erreicht.");
				return;
			}
			// get original state
			ControlState originalState = GetOriginalControlState(this);
			// set new current factor
			_CurrentScaling *= (decimal)factor;
			// round to two decimals
			decimal roundedCurrentScaling = Math.Round(_CurrentScaling, 2);
			// around the original size
			if (roundedCurrentScaling < 1.05m && roundedCurrentScaling > 0.95m) {
				// reset control size
				ResetControlSize();
			} else {
				// change size
				this.Size = new Size((int)(((decimal)originalState.Size.Width) * _CurrentScaling), (int)(((decimal)originalState.Size.Height) * _CurrentScaling));
			}
		}

		/// Reset the original size of this <see cref="ZoomableControl"></see> instance.
		public void ResetControlSize() {
			// get original state
			ControlState originalState = GetOriginalControlState(this);
			// reset original size
			this.Size = originalState.Size;
			// reset current scaling factor
			_CurrentScaling = 1m;
		}

		/// ResetControlProperties
		private static void ResetControlProperties(Control control) {
			// anchor reset
			control.Anchor = AnchorStyles.None;
			// disable auto size
			if (control.GetType().GetProperty("AutoSize") != null) {
				// With Anchor None and AutoSize off, layout no longer moves or resizes subcontrols
				// by itself, which leaves their bounds to ScaleMe.
				control.GetType().GetProperty("AutoSize").SetValue(control, false, null);
			}
			// foreach subcontrol
			foreach (Control subControl2 in control.Controls) {
				// recurse
				ResetControlProperties(subControl2);
			}
		}

		/// The ControlState class holds font size, size and location of a <see cref="Control"></see>.
		public class ControlState {

			/// <summary>
			/// Size and Location are struct copies fixed at capture. Font keeps the reference, and
			/// ScaleMe reads only its SizeInPoints.
			/// </summary>
			private Size _Size;
			private Point _Location;
			private Font _Font;

			/// Size
			public Size Size {
				get {
					return _Size;
				}
			}

			/// Location
			public Point Location {
				get {
					return _Location;
				}
			}

			/// Font
			public Font Font {
				get {
					return _Font;
				}
			}

			/// ControlState Constructor
			public ControlState(Size size, Point location, Font font) {
				_Size = size;
				_Location = location;
				_Font = font;
			}
		}
	}
}
