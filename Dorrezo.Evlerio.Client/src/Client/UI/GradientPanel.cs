/*
 * Paints a panel with a horizontal gradient from GradientStartColor to GradientEndColor above a
 * thin bottom strip. In that strip a highlight band centred on _AniPosistion fades from
 * GradientBandStartColor to GradientBandEndColor and back. OnPaint draws both parts, while
 * PaintBottomGradient lays out and draws only the strip. When Animated is set, a timer moves
 * _AniPosistion five pixels every 20 milliseconds, wraps it to 0 past the right edge and redraws
 * just the strip; otherwise OnResize keeps the band centred. The colour and Animated setters
 * invalidate the panel so the next paint shows the change.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace Dorrezo.Evlerio.Client.UI
{
    [ToolboxItem(false)]
    public class GradientPanel : Panel
    {
        /// <summary>
        /// When false, OnResize recentres the band on every resize; when true, only the timer moves
        /// _AniPosistion.
        /// </summary>
        private bool _Animated = false;
        // Gradient colour properties
        private Color _GradientStartColor = Color.LightSkyBlue;
        private Color _GradientEndColor = Color.Blue;
        private Color _GradientBandStartColor = Color.White;
        private Color _GradientBandEndColor = Color.Orange;
        private Timer _AniTimer;
        /// <summary>
        /// X coordinate, in client pixels, where the band's two halves meet: the left half ends
        /// here and the right half starts here.
        /// </summary>
        private int _AniPosistion;
        /// <summary>
        /// Height in pixels of the bottom strip; OnPaint leaves it out of the main gradient and
        /// PaintBottomGradient fills exactly this strip.
        /// </summary>
        private int _BottomGradientHeight = 2;
        #region Construct/Finalize
        public GradientPanel()
        {
            // UserPaint with AllPaintingInWmPaint lets OnPaint draw the whole background,
            // OptimizedDoubleBuffer avoids flicker, and ResizeRedraw repaints everything on resize
            // so the recentred band appears.
            SetStyle(
                ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer,
                true
            );
            Resize += new EventHandler(OnResize);
        }
        #endregion
        #region Event handlers
        private void OnResize(object sender, EventArgs e)
        {
            if (!_Animated) // Pisition should be central
            {
                // For example a client width of 200 puts the meeting point of the two halves at
                // 100.
                _AniPosistion = (ClientRectangle.Width / 2);
            }
            
        }
        private void OnAniTimerTick(object sender, EventArgs e)
        {
            // At 20 ms per tick, 5 pixels per tick moves the band 250 pixels a second; once past
            // the width it restarts at the left edge.
            _AniPosistion += 5;
            if (_AniPosistion > ClientRectangle.Width)
            {
                _AniPosistion = 0;
            }
            // Draws straight onto the control instead of invalidating it, so each tick repaints
            // only the bottom strip and not the main gradient.
            using (Graphics g = CreateGraphics())
            {
                g.SetClip(this.ClientRectangle);
                this.PaintBottomGradient(g);
            }
        }
        #endregion
        #region Overridden methods
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;
            Rectangle rect = ClientRectangle;
            // The main gradient stops above the strip so the two fills don't overdraw each other.
            rect.Height -= _BottomGradientHeight; // Leave space for banded gradient

            LinearGradientBrush GradBrush = new LinearGradientBrush(rect,
                _GradientStartColor, _GradientEndColor, LinearGradientMode.Horizontal);

            GradBrush.GammaCorrection = true;

            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.FillRectangle(GradBrush, rect);
            GradBrush.Dispose();

            this.PaintBottomGradient(g);
        }

        private void PaintBottomGradient(Graphics g)
        {
            float bandPercent = 30;
            //First work out how wide the banded gradient should be
            float bandWidth;
            bool band2Needed = false;
            bool band3Needed = false;

            // The dimensions available for the gradient
            RectangleF bounds = ClientRectangle;
            bounds.Y = bounds.Bottom - _BottomGradientHeight;

            // First dock area
            decimal percentOfWidth = Width / 100M;
            // Band width is 30 percent of Width, rounded: for Width 200, 200/100 = 2 and 30 × 2 =
            // 60.
            bandWidth = Convert.ToSingle(Math.Round((decimal)bandPercent * percentOfWidth));

            RectangleF band1Bounds = bounds;
            RectangleF band2Bounds = bounds;
            RectangleF band3Bounds = bounds;
            RectangleF topSpaceBounds = bounds;
            RectangleF midSpaceBounds = bounds;
            RectangleF thirdSpaceBounds = bounds;

            // Define the first band's size and location
            band1Bounds.Width = bandWidth;
            // The left half spans from the position minus the band width up to the position, and
            // band2 runs from the position onward. With width 200, band 60 and position 100, band1
            // covers 40–100 and band2 covers 100–160. The plain topSpace covers 0–40 and the plain
            // band3 covers 160–200.
            band1Bounds.X = _AniPosistion - band1Bounds.Width;

            // Second is the same as the first but at the right relative location
            band2Bounds.X = bounds.X + _AniPosistion;
            band2Bounds.Width = bandWidth;

            // Work out how much colour needs to be covered
            topSpaceBounds.Width = _AniPosistion - bandWidth;
            // band3 is the plain stretch right of the band, filled with the band start colour like
            // topSpace.
            band3Bounds.X = (int)_AniPosistion + bandWidth;
            band3Bounds.Width = bounds.Width - ((float)_AniPosistion + bandWidth);

            // The right half runs past the right edge, so thirdSpace redraws it wrapped onto the
            // left edge. With width 200, band 60 and position 180, thirdSpace covers -20..40, so
            // its visible 0..40 continues the 180..200 part. topSpace moves to 40..120 and ends
            // where band1 starts.
            if (_AniPosistion + bandWidth > bounds.Width)
            {
                thirdSpaceBounds.X = -(bounds.Width - _AniPosistion);
                thirdSpaceBounds.Width = bandWidth;
                band3Needed = true;
                topSpaceBounds.X = thirdSpaceBounds.X + bandWidth;
                topSpaceBounds.Width -= (thirdSpaceBounds.X + bandWidth);
            }

            // The left half starts before X 0, so midSpace redraws it wrapped at the right edge.
            // With width 200, band 60 and position 30, band1 spans -30..30 and midSpace spans
            // 170..230, so its visible 170..200 stands for the hidden -30..0. band3 shrinks to
            // 90..170 to end where midSpace begins.
            if (_AniPosistion <= bandWidth)
            {
                band2Needed = true;
                midSpaceBounds.X = bounds.Width - bandWidth + (float)_AniPosistion;
                midSpaceBounds.Width = bandWidth;
                band3Bounds.X = band2Bounds.X + bandWidth;
                band3Bounds.Width = midSpaceBounds.X - band3Bounds.X;
            }

            // Ensure that the gradients overlap...perhaps something iffier would be appropriate
            band1Bounds.Width += 3;
            // band1 grows 3 pixels into band2, and band2 shifts left 1 and grows 2, reaching one
            // pixel past each side so no seam shows between fills.
            band2Bounds.Width += 2;
            band2Bounds.X -= 1;

            // Create a pair of banded gradients
            Brush band1Brush = new LinearGradientBrush(band1Bounds,
                _GradientBandStartColor, _GradientBandEndColor, 0, true);
            // Each brush is built on the rectangle it fills, so its gradient runs once across that
            // band; band2 and band4 run end-to-start, mirroring band1 and band3.
            Brush band2Brush = new LinearGradientBrush(band2Bounds,
                _GradientBandEndColor, _GradientBandStartColor, 0, true);
            Brush band3Brush = new LinearGradientBrush(midSpaceBounds,
                _GradientBandStartColor, _GradientBandEndColor, 0, true);
            Brush band4Brush = new LinearGradientBrush(thirdSpaceBounds,
                _GradientBandEndColor, _GradientBandStartColor, 0, true);


            //Do the painting
            g.FillRectangle(band1Brush, band1Bounds);
            g.FillRectangle(band2Brush, band2Bounds);

            topSpaceBounds.Width += 1; // Just to smooth off the edge
            using (Brush spaceBrush = new SolidBrush(_GradientBandStartColor))
            {
                g.FillRectangle(spaceBrush, topSpaceBounds);
                g.FillRectangle(spaceBrush, band3Bounds);
            }

            // Fill if there a and end section with no band on the left and middle
            if (band3Needed)
            {
                g.FillRectangle(band4Brush, thirdSpaceBounds);
            }

            // Fill if there a band that does not fit inline
            if (band2Needed)
            {
                g.FillRectangle(band3Brush, midSpaceBounds);
            }

            // Cleanup
            band1Brush.Dispose();
            band2Brush.Dispose();
            band3Brush.Dispose();
            band4Brush.Dispose();
        }
        #endregion
        #region Public properties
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

                    // Notify control property changed.
                    this.FirePropertyChange(GradientPanelProperty.GradientStartColor);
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

                    // Notify control property changed.
                    this.FirePropertyChange(GradientPanelProperty.GradientEndColor);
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

                    // Notify control property changed.
                    this.FirePropertyChange(GradientPanelProperty.GradientBandStartColor);
                    Invalidate();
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

                    // Notify control property changed.
                    this.FirePropertyChange(GradientPanelProperty.GradientBandEndColor);
                    Invalidate();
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
                        _AniTimer = new Timer();
                        // Together with the 5 pixel step in OnAniTimerTick, this interval sets the
                        // speed of the band.
                        _AniTimer.Interval = 20; // 20 milliseconds
                        _AniTimer.Tick += new EventHandler(OnAniTimerTick);
                        _AniTimer.Enabled = true;
                        Invalidate();
                    }
                    else
                    {
                        // The position is recentred and the panel redrawn only when a timer was
                        // running.
                        if (_AniTimer != null)
                        {
                            _AniTimer.Enabled = false;
                            _AniTimer.Dispose();
                            _AniTimer = null;
                            _AniPosistion = ClientRectangle.Width / 2;
                            Invalidate();
                        }
                        
                    }
                    this.FirePropertyChange(GradientPanelProperty.Animated);
                }
            }
        }
        #endregion
        #region Private methods
        /// <summary>
        /// The property argument is not used; every change leads to a full repaint.
        /// </summary>
        private void FirePropertyChange(GradientPanelProperty property)
        {
            // Update UI if the background has changed, this can be used to trigger design time updates later 
            Invalidate();
        }
        #endregion
        #region Disposable
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Stops and frees the animation timer so its Tick handler no longer runs against
                // this panel.
                if (_AniTimer != null)
                {
                    _AniTimer.Stop();
                    _AniTimer.Dispose();
                }
            }

            base.Dispose(disposing);
        }
        #endregion
    }
}
