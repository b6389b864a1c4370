/*
 * Panel that paints a horizontal two-colour gradient over all but its bottom two pixels, and in
 * that strip a band that fades from the band start colour to the band end colour at _AniPosistion
 * and back. The band is drawn by PaintBottomGradient, which is called from OnPaint and from the
 * animation timer. While Animated is on, a 20 ms timer moves the band 5 px to the right per tick
 * and repaints only the strip; otherwise the band sits at mid-width. The colour and Animated
 * setters invalidate the panel only when the value changes.
 */
using System.Windows.Forms;
using Dorrezo.Fxr.Common.Resources;

namespace Dorrezo.Fxr.Common.Ui
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Design;

    public class GradientPanel : Panel
    {
        /// <summary>
        /// Strip height in pixels; the top gradient fills the client height minus this, so a height
        /// of 40 leaves 38.
        /// </summary>
        private const int _BottomGradientHeight = 2;
        private bool _Animated;
        private Timer _AniTimer;
        private int _AniPosistion;
        private Color _GradientStartColor = Color.LightSkyBlue;
        private Color _GradientEndColor = Color.Blue;
        private Color _GradientBandStartColor = Color.White;
        private Color _GradientBandEndColor = Color.Orange;

        public GradientPanel()
        {
            // Full custom, double-buffered painting; ResizeRedraw repaints the whole panel when
            // its size changes.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            Resize += OnResize;
        }

        private void OnResize(object sender, EventArgs e)
        {
            // Re-centres the band only while idle, so resizing does not make a moving band jump.
            if (!_Animated)
            {
                _AniPosistion = ClientRectangle.Width / 2;
            }
        }

        private void OnAniTimerTick(object sender, EventArgs e)
        {
            _AniPosistion += 5;
            // Wraps after the right edge: with a width of 300, 295 steps to 300 and is kept, and
            // 305 resets to 0.
            if (_AniPosistion > ClientRectangle.Width)
            {
                _AniPosistion = 0;
            }
            
            // Draws straight onto the control outside a paint pass, redrawing only the bottom
            // strip.
            using (Graphics g = CreateGraphics())
            {
                g.SetClip(ClientRectangle);
                PaintBottomGradient(g);
            }
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            #region Basic paint
            base.OnPaint(e);
            Graphics g = e.Graphics;

            // Calculate the top gradient
            Rectangle rectangle = ClientRectangle;
            rectangle.Height -= _BottomGradientHeight;

            LinearGradientBrush lgBrush;
            lgBrush = new LinearGradientBrush(rectangle, _GradientStartColor, _GradientEndColor, LinearGradientMode.Horizontal)
            {
                GammaCorrection = true
            };

            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.FillRectangle(lgBrush, rectangle);
            lgBrush.Dispose();
            #endregion
            PaintBottomGradient(g);
        }

        private void PaintBottomGradient(Graphics g)
        {
            #region Paint the bottom gradient
            bool wrappedLeft = false;
            bool wrappedRight = false;
            RectangleF r = ClientRectangle;
            r.Y = r.Bottom - _BottomGradientHeight;

            // 30% of Width...
            decimal bandPercent = Width / 100m;
            // bandWidth is 30% of Width with banker's rounding: 200 gives 60, and 15 gives 4.5,
            // which rounds to 4.
            float bandWidth = (float)decimal.Round(30 * bandPercent);

            RectangleF gradA = r;
            RectangleF gradB = r;
            RectangleF gradC = r;
            RectangleF gradD = r;
            RectangleF gradE = r;
            RectangleF gradF = r;

            // Band layout, for example with width 200, bandWidth 60 and position 100: A spans
            // 40-100, B 100-160, flat D 0-40 and flat C 160-200.
            gradA.Width = bandWidth;
            gradA.X = (_AniPosistion - gradA.Width);
            gradB.X = r.X + _AniPosistion;
            gradB.Width = bandWidth;
            gradD.Width = (_AniPosistion - bandWidth);
            gradC.X = _AniPosistion + bandWidth;
            gradC.Width = r.Width - (_AniPosistion + bandWidth);

            // Here the band runs past the right edge, so F draws the overflow at the left. At
            // position 180, F spans -20 to 40 and D shrinks to 40-120, ending where A starts.
            if ((_AniPosistion + bandWidth) > r.Width)
            {
                // Wrapped around the left side, need to paint another gradient and modify Grad D
                gradF.X = -(r.Width - _AniPosistion);
                gradF.Width = bandWidth;
                wrappedLeft = true;

                gradD.X = gradF.X + bandWidth;
                gradD.Width -= gradF.X + bandWidth;
            }


            // Here the band starts before the left edge, so E draws the cut-off part at the right.
            // At position 20, E spans 160-220 and C becomes 80-160, between B and E.
            if (_AniPosistion <= bandWidth)
            {
                wrappedRight = true;
                gradE.X = r.Width - bandWidth + _AniPosistion;
                gradE.Width = bandWidth;
                gradC.X = gradB.X + bandWidth;
                gradC.Width = (gradE.X - gradC.X);
            }


            /// GradA + gradB are two linear gradients that make up the "sliding band"
            /// The start of GradA is (AniPos - GradA.Width)
            /// From thereon, the gradient is the start color to the end color...
            /// The GradB is the end color to start color, and the start of GradB is the end position of GradA...
            /// 
            /// GradC and GradD are the low, static bands.  They are added onto the background, filling the rest of the paint region...
            /// GradC starts at the end of the GradB.X + GradB.Width
            /// GradD ends at GradA.X

            gradA.Width += 3;
            // A was just widened by 3, and B is widened and moved left by one pixel, so the two
            // fills overlap where they meet.
            gradB.Width += 2;
            gradB.X -= 1;

            // Create the brushes
            Brush brushA = new LinearGradientBrush(gradA, _GradientBandStartColor, _GradientBandEndColor, 0.0f, true);
            // A rises to the band end colour at _AniPosistion and B falls back, so the band peaks
            // there; E and F repeat the same two ramps for the wrapped halves.
            Brush brushB = new LinearGradientBrush(gradB, _GradientBandEndColor, _GradientBandStartColor, 0.0f, true);
            Brush brushC = new LinearGradientBrush(gradE, _GradientBandStartColor, _GradientBandEndColor, 0.0f, true);
            Brush brushD = new LinearGradientBrush(gradF, _GradientBandEndColor, _GradientBandStartColor, 0.0f, true);

            // Paint it...
            g.FillRectangle(brushA, gradA);
            g.FillRectangle(brushB, gradB);
            // Extends D by a pixel so that it meets A.
            gradD.Width += 1;
            // Flat parts use the band start colour, which is the colour at the band's outer ends,
            // so the band fades into them.
            using (Brush stripBrush = new SolidBrush(_GradientBandStartColor))
            {
                g.FillRectangle(stripBrush, gradD);
                g.FillRectangle(stripBrush, gradC);
            }

            if (wrappedLeft)
            {
                g.FillRectangle(brushD, gradF);
            }

            if (wrappedRight)
            {
                g.FillRectangle(brushC, gradE);
            }
            #endregion

            // Every brush is disposed, including those for E and F even when nothing wrapped.
            brushA.Dispose();
            brushB.Dispose();
            brushC.Dispose();
            brushD.Dispose();
        }

        public Color GradientStartColor
        {
            get { return _GradientStartColor; }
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
            get { return _GradientEndColor; }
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
            get { return _GradientBandStartColor; }
            set
            {
                if (_GradientBandStartColor != value)
                {
                    _GradientBandStartColor = value;
                    FirePropertyChange(GradientPanelProperty.GradientBandStartColor);
                    Invalidate();
                }
            }
        }

        public Color GradientBandEndColor
        {
            get { return _GradientBandEndColor; }
            set
            {
                if (_GradientBandEndColor != value)
                {
                    _GradientBandEndColor = value;
                    FirePropertyChange(GradientPanelProperty.GradientBandEndColor);
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Switching on creates and starts a fresh timer and repaints; switching off disposes the
        /// timer, re-centres the band and repaints.
        /// </summary>
        public bool Animated
        {
            get { return _Animated; }
            set 
            {
                if (_Animated != value)
                {
                    _Animated = value;
                    if (_Animated)
                    {
                        _AniTimer = new Timer {Interval = 20};
                        _AniTimer.Tick += OnAniTimerTick;
                        _AniTimer.Enabled = true;
                        Invalidate();
                    }
                    else
                    {
                        if (_AniTimer != null)
                        {
                            _AniTimer.Enabled = false;
                            _AniTimer.Dispose();
                            _AniTimer = null;

                            _AniPosistion = ClientRectangle.Width/2;
                            Invalidate();
                        }
                    }
                    FirePropertyChange(GradientPanelProperty.Animated);
                }
            }
        }

        /// <summary>
        /// Repaints the whole panel after a property change.
        /// </summary>
        private void FirePropertyChange(GradientPanelProperty property)
        {
            Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Stops the timer first so that no tick paints into the control while it is
                // disposed.
                if (_AniTimer != null)
                {
                    _AniTimer.Stop();
                    _AniTimer.Dispose();
                }
            }

            base.Dispose(disposing);
        }
    }
}
