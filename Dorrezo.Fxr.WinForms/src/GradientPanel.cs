/*
 * Paints a panel with a horizontal two-colour gradient and, along its bottom edge, a thin strip
 * carrying a band that can slide from left to right. OnPaint fills the area above the strip and
 * then calls PaintBottomGradient, which places the band around the shared position field. Setting
 * Animated to true starts a timer whose ticks advance that position and redraw only the strip.
 * Setting it to false disposes the timer and recentres the band.
 */
using System;
using global::System.Windows.Forms;
using global::System.Drawing;
using global::System.Drawing.Drawing2D;
using global::System.ComponentModel;
using Dorrezo.Fxr.Common.Ui;

namespace Dorrezo.Fxr.WinForms
{
	[ToolboxItem(false)]
	public class GradientPanel : Panel
	{
		private const int _BottomGradientHeight = 2;

		private bool _Animated;

		private Timer _AniTimer;

		/// <summary>
		/// X coordinate of the band's peak, where the rising half ends and the falling half begins;
		/// kept at half the client width while static, stepped by the timer and wrapped to 0 once
		/// past the right edge.
		/// </summary>
		private int _AniPosistion;

		private Color _GradientStartColor = Color.LightSkyBlue;

		private Color _GradientEndColor = Color.Blue;

		private Color _GradientBandStartColor = Color.White;

		private Color _GradientBandEndColor = Color.Orange;

		public GradientPanel()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
			Resize += new EventHandler(this.OnResize);
		}

		private void OnResize(object sender, EventArgs e)
		{
			if (!_Animated)
			{
				// The band is recentred only while static, because while animated the timer owns
				// the position.
				_AniPosistion = (ClientRectangle.Width / 2);
			}
		}

		private void OnAniTimerTick(object sender, EventArgs e)
		{
			_AniPosistion += 5;
			if (_AniPosistion > ClientRectangle.Width)
			{
				_AniPosistion = 0;
			}
			// Draws straight onto the control instead of invalidating, so a tick repaints only the
			// strip and leaves the upper gradient alone.
			using (Graphics graphics = CreateGraphics())
			{
				graphics.SetClip(ClientRectangle);
				PaintBottomGradient(graphics);
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics graphics = e.Graphics;
			Rectangle upperRectangle = ClientRectangle;
			upperRectangle.Height -= _BottomGradientHeight;
			LinearGradientBrush backgroundBrush = new LinearGradientBrush(upperRectangle, _GradientStartColor, _GradientEndColor, LinearGradientMode.Horizontal);
			backgroundBrush.GammaCorrection = true;
			graphics.SmoothingMode = SmoothingMode.AntiAlias;
			graphics.FillRectangle(backgroundBrush, upperRectangle);
			backgroundBrush.Dispose();

			this.PaintBottomGradient(graphics);
		}

		/// <summary>
		/// Lays out the strip as a rising gradient of bandWidth ending at the position, a falling
		/// gradient of bandWidth starting there, and the solid band-start colour elsewhere. When
		/// half the band runs past an edge, the cut-off part is drawn again at the opposite edge so
		/// the band appears to wrap.
		/// </summary>
		private void PaintBottomGradient(Graphics g)
		{
			RectangleF bottomRect = (RectangleF)ClientRectangle;
			bottomRect.Y = bottomRect.Bottom - _BottomGradientHeight;
			decimal multiplier = (decimal)Width / 100;
			// The band is 30% of the control width: Width 200 gives a multiplier of 2 and a
			// bandWidth of 60.
			float bandWidth = (float)Math.Round(30 * multiplier);

			RectangleF firstRect = bottomRect;
			RectangleF secondRect = bottomRect;
			RectangleF rect3 = bottomRect;
			RectangleF blankFirstRect = bottomRect;
			RectangleF rect2 = bottomRect;
			RectangleF rect4 = bottomRect;
			firstRect.Width = bandWidth;
			firstRect.X = _AniPosistion - firstRect.Width;
			secondRect.X = bottomRect.X + _AniPosistion;
			secondRect.Width = bandWidth;
			blankFirstRect.Width = _AniPosistion - bandWidth;
			rect3.X = _AniPosistion + bandWidth;
			rect3.Width = bottomRect.Width - (_AniPosistion + bandWidth);
			bool startOverLap = false;
			// The falling half passes the right edge, so it is redrawn from a negative X to let
			// its overflow show at the left; with width 200, position 180 and band 60, rect2 spans
			// -20..40 and the blank run shrinks to 40..120.
			if (_AniPosistion + bandWidth > bottomRect.Width)
			{
				rect2.X = -(bottomRect.Width - _AniPosistion);
				rect2.Width = bandWidth;

				startOverLap = true;

				blankFirstRect.X = rect2.X + bandWidth;
				blankFirstRect.Width -= rect2.X + bandWidth;
			}
			bool endOverlap = false;
			// The rising half starts left of 0, so it is redrawn at the right edge; with width
			// 200, position 20 and band 60, firstRect spans -40..20, rect4 spans 160..220, and the
			// blank run after the falling half becomes 80..160.
			if (_AniPosistion <= bandWidth)
			{
				endOverlap = true;
				rect4.X = bottomRect.Width - bandWidth + _AniPosistion;
				rect4.Width = bandWidth;

				rect3.X = secondRect.X + bandWidth;
				rect3.Width = rect4.X - rect3.X;
			}

			firstRect.Width += 3; // in order to keep the color smooth
			secondRect.Width += 2;
			secondRect.X -= 1;

			// Angle 0 runs each brush left to right, and the reversed colour pairs put the band
			// end colour at the peak on both sides.
			Brush firstBrush = new LinearGradientBrush(firstRect, _GradientBandStartColor, _GradientBandEndColor, 0, true);
			Brush secondBrush = new LinearGradientBrush(secondRect, _GradientBandEndColor, _GradientBandStartColor, 0, true);
			Brush thirdBrush = new LinearGradientBrush(rect4, _GradientBandStartColor, _GradientBandEndColor, 0, true);
			Brush fourthBrush = new LinearGradientBrush(rect2, _GradientBandEndColor, _GradientBandStartColor, 0, true);
			g.FillRectangle(firstBrush, firstRect);
			g.FillRectangle(secondBrush, secondRect);
			blankFirstRect.Width += 1;
			using (Brush blankBrush = new SolidBrush(_GradientBandStartColor))
			{
				g.FillRectangle(blankBrush, blankFirstRect);
				g.FillRectangle(blankBrush, rect3);
			}

			if (startOverLap)
			{
				g.FillRectangle(fourthBrush, rect2);
			}

			if (endOverlap)
			{
				g.FillRectangle(thirdBrush, rect4);
			}

			firstBrush.Dispose();
			secondBrush.Dispose();
			thirdBrush.Dispose();
			fourthBrush.Dispose();
		}

		public Color GradientStartColor
		{
			get
			{
				return _GradientStartColor;
			}
			set
			{
				if (_GradientStartColor != value)
				{
					_GradientStartColor = value;
					FirePropertyChange(GradientPanelProperty.GradientStartColor);
				}
			}
		}

		public Color GradientEndColor
		{
			get
			{
				return _GradientEndColor;
			}
			set
			{
				if (_GradientEndColor != value)
				{
					_GradientEndColor = value;
					FirePropertyChange(GradientPanelProperty.GradientEndColor);
				}
			}
		}

		public Color GradientBandStartColor
		{
			get
			{
				return _GradientBandStartColor;
			}
			set
			{
				if (_GradientBandStartColor != value)
				{
					_GradientBandStartColor = value;
					FirePropertyChange(GradientPanelProperty.GradientBandStartColor);
					this.Invalidate();
				} 
			}
		}

		public Color GradientBandEndColor
		{
			get
			{
				return _GradientBandEndColor;
			}
			set
			{
				if (_GradientBandEndColor != value)
				{
					_GradientBandEndColor = value;
					FirePropertyChange(GradientPanelProperty.GradientBandEndColor);
					this.Invalidate();
				}
			}
		}

		public bool Animated
		{
			get
			{
				return _Animated;
			}
			set
			{
				if (_Animated != value)
				{
					_Animated = value;
					if (_Animated)
					{
						// A WinForms timer raises Tick on the UI thread, so the band moves 5
						// pixels every 20 ms interval.
						_AniTimer = new Timer()
						{
							Interval = 20
						};
						_AniTimer.Tick += new EventHandler(this.OnAniTimerTick);
						_AniTimer.Enabled = true;
						Invalidate();
					}
					else if (_AniTimer != null)
					{
						_AniTimer.Enabled = false;
						_AniTimer.Dispose();
						_AniTimer = null;
						// Returns the band to the centre, matching what OnResize maintains while
						// static.
						_AniPosistion = (ClientRectangle.Width / 2);
						Invalidate();
					}
					FirePropertyChange(GradientPanelProperty.Animated);
				}
			}
		}

		/// <summary>
		/// Invalidates the control so the next paint uses the changed value.
		/// </summary>
		private void FirePropertyChange(GradientPanelProperty property)
		{
			Invalidate();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && _AniTimer != null)
			{
				_AniTimer.Stop();
				_AniTimer.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
