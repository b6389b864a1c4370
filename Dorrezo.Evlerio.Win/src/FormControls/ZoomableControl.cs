/*
 * Zooms a user control and everything inside it by one uniform factor. Each control's size,
 * location, font and background image are recorded once, keyed by GetHashCode, when it joins the
 * tree, either from the constructor or from OnControlAdded. Every rescale in ScaleMe works from
 * those recorded originals, not from current values, so repeated zooming does not pile up rounding
 * loss. ZoomIn, ZoomOut, ZoomFit and RestoreOriginalSize change _CurrentScaling through the
 * relative, absolute or reset path, and each path ends in OnScalingChanged, which rescales the
 * children and raises ScalingChanged. ScaleMe does nothing while IsZoomable is false, but a reset
 * still restores this control's own size.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

namespace Dorrezo.Evlerio.Win.FormControls
{
	/// <summary>
	/// Das ZoomableControl ermöglicht das skalieren aller darin enthaltenen Controls
	/// </summary>
	public class ZoomableControl : UserControl
	{

		/// <summary>
		/// IsScaled compares CurrentScaling against this value, and ResetControlSize writes it
		/// back.
		/// </summary>
		private const decimal NOT_SCALED = 1M;

		private int _MarginX;
		/// <summary>
		/// The cumulative zoom factor. It is kept as a decimal so the range and snapping checks
		/// compare exact values, and it is converted to float only when it is handed to ScaleMe.
		/// </summary>
		private decimal _CurrentScaling = 1;
		private bool _IsZoomable;

		/// <summary>
		/// Snapshots taken when each control is first seen, keyed by the control's GetHashCode. A
		/// key that is already present is never overwritten.
		/// </summary>
		private Dictionary<int, ControlState> _OriginalControlStates;

		private bool _IsInitiated;

		/// <summary>
		/// Initiate runs before the dictionary exists, so any control added during that window is
		/// passed over by AddControlToHistory and ScaleMe. The control then records itself and all
		/// of its current descendants.
		/// </summary>
		public ZoomableControl()
		{
			Initiate();

			_OriginalControlStates = new Dictionary<int, ControlState>();
			AddControlToHistory(this);
		}

		#region public events

		/// <summary>
		/// Wird ausgelöst wenn veränderungen vorgenommen werden
		/// </summary>
		public event EventHandler<ScalingEventArgs> ScalingChanged;

		#endregion

		#region public potries

		public bool IsZoomable
		{
			get { return _IsZoomable; }
			set { _IsZoomable = value; }
		}

		public bool IsScaled
		{
			get { return CurrentScaling != NOT_SCALED; }
		}

		public Decimal CurrentScaling
		{
			get { return _CurrentScaling; }
		}

		public bool IsScaledToFitParent
		{
			get { return _CurrentScaling == ScaleFactorToFitParent(); }
		}

		/// <summary>
		/// Uses the first child's recorded width plus both margins. Example: parent width 900,
		/// child width 400, MarginX 25 gives 900 / 450 = 2.00. This needs a parent and at least one
		/// child that has been recorded.
		/// </summary>
		public Decimal ScaleFactorToFitParent()
		{
			Control child = this.Controls[0];
			long childWidth = _OriginalControlStates[child.GetHashCode()].Size.Width + (2 * _MarginX);

			return Math.Round(Parent.Width / (Decimal)childWidth, 2);
		}

		public int MarginX
		{
			get
			{
				return _MarginX;
			}
			set
			{
				_MarginX = value;
			}
		}
		#endregion

		#region protected methode

		/// <summary>
		/// The new control is recorded first and then scaled at once to the current factor, so it
		/// matches controls that are already zoomed.
		/// </summary>
		override protected void OnControlAdded(ControlEventArgs e)
		{
			CheckInitialization();
			base.OnControlAdded(e);
			RegisterControl(e.Control);
		}

		protected override void OnControlRemoved(ControlEventArgs e)
		{
			if (_OriginalControlStates == null)
				return;

			UnregisterControl(e.Control);
			base.OnControlRemoved(e);
		}

		/// <summary>
		/// Fügt der interne Liste das übergebene Control hinzu
		/// </summary>
		/// <param name="control">
		/// Das zu registrierende Control</param>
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

			ScaleMe(control, new SizeF((float)_CurrentScaling, (float)_CurrentScaling));
		}

		/// <summary>
		/// Entfernt das übergebene Control aus der internen liste
		/// </summary>
		/// <param name="control"></param>
		protected internal void UnregisterControl(Control control)
		{
			if (control == null)
				throw new ArgumentNullException("control");

			int controlHash = control.GetHashCode();

			// Only the control's own entry is removed. Entries recorded for its children stay in
			// the dictionary.
			if (_OriginalControlStates.ContainsKey(controlHash))
				_OriginalControlStates.Remove(controlHash);

		}

		#endregion

		#region public methode

		/// <summary>
		/// Meachnik die verwenet werden um ein flackerfrei zu zeichnen, bzw. um das vertikale und horizontale scrollen zu ermöglichen müssen gesetzt sein.
		/// leider kann dies nur in dem use control der exection aufgerufen werden
		/// auch dieser code ist redundant enthalten
		/// </summary>
		public void Initiate()
		{
			// Repeated calls are no-ops. The styles give double-buffered user painting, and a
			// resize does not trigger a redraw.
			if (_IsInitiated)
				return;

			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.ResizeRedraw, false);
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.ContainerControl, true);

			_IsInitiated = true;
		}

		#endregion

		#region private methode

		private void CheckInitialization()
		{
			// Throws only for a zoomable control whose styles have not been set by Initiate.
			if (!_IsInitiated && _IsZoomable)
				throw new InvalidOperationException();
		}

		private void ScaleMe(Control control, SizeF scaleFactorF)
		{
			if (!IsZoomable)
				return;

			CheckInitialization();

			if (_OriginalControlStates == null || !_OriginalControlStates.ContainsKey(control.GetHashCode()))
				return;

			ControlState controlState = _OriginalControlStates[control.GetHashCode()];

			// The original size is multiplied and truncated. Example: width 105 at factor 1.1
			// gives 115.5, which becomes 115.
			control.Width = (int)(controlState.Size.Width * scaleFactorF.Width);
			control.Height = (int)(controlState.Size.Height * scaleFactorF.Height);

			// A UserControl with children keeps its location and font; only its size changes, and
			// its children are scaled one by one below.
			if (!(control is UserControl && control.HasChildren))
			{
				control.Location =
					new Point(
						(int)(controlState.Location.X * scaleFactorF.Width),
						(int)(controlState.Location.Y * scaleFactorF.Height));

				// The original point size is scaled by the smaller of the two factors. Every
				// caller passes equal factors.
				control.Font = new Font(
					control.Font.Name,
					controlState.Font.SizeInPoints * (scaleFactorF.Width < scaleFactorF.Height ? scaleFactorF.Width : scaleFactorF.Height),
					control.Font.Style);
			}

			if (controlState.Image != null)
			{
				Image oldImage = control.BackgroundImage;
				Image newImage = new Bitmap(controlState.Image, (int)(controlState.Image.Width * scaleFactorF.Width), (int)(controlState.Image.Height * scaleFactorF.Height));
				control.BackgroundImage = newImage;

				// The bitmap is rebuilt from the recorded original each time. The image it
				// replaces is disposed unless it is that original.
				if (oldImage != controlState.Image)
					oldImage.Dispose();
			}

			foreach (Control child in control.Controls)
			{
				ScaleMe(child, scaleFactorF);
			}
		}

		private ControlState GetOriginalControlState(Control control)
		{
			if (control == null || _OriginalControlStates == null || !_OriginalControlStates.ContainsKey(control.GetHashCode()))
			{
				//keine Controlstate gefunden
				throw new InvalidOperationException();
			}

			return _OriginalControlStates[control.GetHashCode()];
		}

		protected void ChangeControlSizeRelative(double factor)
		{
			// A step that would reach 10 or more, or 0.1 or less, is ignored and leaves the
			// scaling unchanged.
			if ((_CurrentScaling * (Decimal)factor) >= 10)
				return;
			if ((_CurrentScaling * (Decimal)factor) <= 0.1M)
				return;

			_CurrentScaling = _CurrentScaling * (Decimal)factor;

			Decimal roundedScaling = Math.Round(_CurrentScaling, 2);

			// Values close to 1 snap back to the unscaled state. Example: 1.0 × 1.1 × 0.9 = 0.99,
			// which lies inside (0.95, 1.05), so a zoom in followed by a zoom out restores the
			// originals.
			if (roundedScaling < 1.05M && roundedScaling > 0.95M)
			{
				ResetControlSize();
				return;
			}

			OnScalingChanged(new SizeF((float)_CurrentScaling, (float)_CurrentScaling));
		}

		protected void ChangeControlSizeAbsolute(double factor)
		{
			// The children are rescaled before _CurrentScaling is updated, so ScalingChanged
			// handlers still read the previous CurrentScaling.
			OnScalingChanged(new SizeF((float)factor, (float)factor));
			_CurrentScaling = (Decimal)factor;
		}

		private void ResetControlSize()
		{
			// Throws InvalidOperationException if this control was never recorded. Its children
			// are then rescaled by factor 1 through OnScalingChanged.
			ControlState controlState = GetOriginalControlState(this);
			this.Size = controlState.Size;
			_CurrentScaling = NOT_SCALED;

			OnScalingChanged(new SizeF((float)_CurrentScaling, (float)_CurrentScaling));
		}

		private void AddControlToHistory(Control control)
		{
			if (control == null)
				throw new ArgumentNullException("control");

			ControlState newControlState = null;
			if (_OriginalControlStates != null && !_OriginalControlStates.ContainsKey(control.GetHashCode()))
			{
				// Handle records whether the control was undocked when it was registered.
				newControlState = new ControlState(control.Size, control.Location, control.Font, control.BackgroundImage, control.Dock == DockStyle.None);
				_OriginalControlStates.Add(control.GetHashCode(), newControlState);
			}

			if (newControlState != null && newControlState.Handle)
			{
				Type controlType = control.GetType();

				// For undocked controls, AutoSize is switched off through reflection wherever that
				// property exists, so the control keeps the size that scaling sets.
				if (controlType.GetProperty("AutoSize") != null)
					controlType.GetProperty("AutoSize").SetValue(control, false, null);
			}

			// For a TabControl, the walk goes through its TabPages instead of Controls.
			TabControl tabControl = control as TabControl;

			if (tabControl == null)
			{
				foreach (Control child in control.Controls)
				{
					AddControlToHistory(child);
				}
			}
			else
			{
				foreach (TabPage child in tabControl.TabPages)
				{
					AddControlToHistory(child);
				}
			}
		}

		#endregion

		#region control size changing methode

		public virtual void ZoomFit()
		{
			Decimal factor = ScaleFactorToFitParent();
			if (CurrentScaling != factor)
				ChangeControlSizeAbsolute((double)factor);
		}

		public virtual void ZoomIn()
		{
			ChangeControlSizeRelative(1.1);
		}

		public virtual void RestoreOriginalSize()
		{
			ResetControlSize();
		}

		public virtual void ZoomOut()
		{
			ChangeControlSizeRelative(0.9);
		}

		#endregion

		#region event overrides

		/// <summary>
		/// after changed all controls within the zoomable control will be renewed with
		/// the new scale factor
		/// </summary>
		/// <param name="newScalFactor">
		/// use this factor to calculate the new size
		/// </param>
		protected virtual void OnScalingChanged(SizeF newScalFactor)
		{
			// Nothing happens until this control itself has been recorded.
			if (_OriginalControlStates == null || !_OriginalControlStates.ContainsKey(GetHashCode()))
				return;

			// Layout is suspended so the children are not laid out again after each single resize.
			SuspendLayout();
			foreach (Control child in Controls)
			{
				ScaleMe(child, newScalFactor);
			}

			ResumeLayout(true);

			if (ScalingChanged != null)
				ScalingChanged(this, new ScalingEventArgs(newScalFactor));
		}

		#endregion

		#region child classes

		/// <summary>
		/// An unchangeable snapshot of a control's original geometry, font and background image,
		/// which serves as the base for every scale factor.
		/// </summary>
		private class ControlState
		{
			private Size _Size;
			private Point _Location;
			private Font _Font;
			private Image _Image;
			private bool _Handle;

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

			public System.Drawing.Image Image
			{
				get { return _Image; }
			}

			public ControlState(Size size, Point location, Font font, Image image, bool handle)
			{
				_Size = size;
				_Location = location;
				_Font = font;
				_Handle = handle;
				_Image = image;
			}

		}

		#endregion
	}
}
