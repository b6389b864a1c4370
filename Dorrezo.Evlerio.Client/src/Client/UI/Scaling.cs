using System;

using System.Windows.Forms;
using System.Drawing;

namespace Dorrezo.Evlerio.Client.UI
{
    /// <summary>
    /// Methods to assist with control scaling based on display resolution
    /// </summary>
    /// <remarks>
    /// Uses the Form.AutoScaleDimensions property we get back the scale factor which we need to apply to the
    /// form (such as top\left\width\height) and it's controls to make it appear propertly on the current screen.
    ///
    /// Because Windows Forms APIs dont allow you to compare against the current display settings to determine
    /// the last dpi setting that a form was inited for we simple compare the AutoScaleDimensions
    /// against a dynamically calced AutoScaleSize from the current system font.
    ///
    /// The .NET System.Windows.Forms.Form.GetAutoScaleSize(Font fontToUse) static method returns the size a form
    /// must be for the specified font.
    ///
    /// To get the necesary scale factor for the current installation calc as follows:
    /// scaleFactor.width = Size(Form.GetAutoScaleSize(Font)).Width/Form.AutoScaleDimensions.Width
    /// scaleFactor.height = Size(Form.GetAutoScaleSize(Font)).Height/Form.AutoScaleDimensions.Height
    /// </remarks>
    public static class Scaling
    {
        /// <summary> Adjust the scale factor to minimize noise... 
        /// add 0.08 to scale factors below 0.92 or above 1.01, round the others below 1.0 up to 1.0</summary>
        public static float AdjustScaleFactor(float scale)
        {
            // value is too low...scaling
            if (scale < 0.92) { return scale + 0.08f; }
            // round up to 1.0 if its close
            if (scale < 1f) { return 1; }
            // value is too high...scaling
            if (scale > 1.01) { return scale + 0.08f; }
            // Factors from 1.0 up to and including 1.01 pass through unchanged. Worked values:
            // 0.85 becomes 0.93, 0.95 becomes 1, 1.005 stays 1.005, and 1.25 becomes 1.33.
            return scale;
        }

        /// <summary>
        /// Determine the required id a scaling exists for the current display configuration
        /// </summary>
        public static bool ScalingRequired(Form form)
        {
            SizeF scaleFactor = Scaling.GetScalingFactor(form);
            // The adjusted factor is compared exactly with 1. A shrink between 0.92 and 1 has
            // already been rounded to 1, so it never counts as needing scaling.
            return scaleFactor.Width != 1 || scaleFactor.Height != 1;
        }

        /// <summary>
        /// Determine the required id a scaling exists for the current display configuration
        /// </summary>
        public static bool ScalingRequired(Control control)
        {
            SizeF scaleFactor = Scaling.GetScalingFactor(control);
            return scaleFactor.Width != 1 || scaleFactor.Height != 1;
        }

        /// <summary>
        /// Calc the scaling factor for a given form
        /// </summary>
        public static SizeF GetScalingFactor(Form form)
        {
            if (form == null) throw new ArgumentNullException("form");

            // A form with no AutoScaleDimensions set has no base to compare against, so it is
            // treated as unscaled.
            if (form.AutoScaleDimensions.IsEmpty) return new SizeF(1, 1);

            // get the scale base size from the form to get compared to the auto scale size
            SizeF scaleBaseDimensions = form.AutoScaleDimensions;

            SizeF scaleSize = Form.GetAutoScaleSize(form.Font);
            // The font's average character size is rounded to whole pixels before the division.
            // This means only whole-pixel font changes alter the factor.
            Size autoScaleSize = new Size((int)Math.Round(scaleSize.Width), (int)Math.Round(scaleSize.Height));

            // if the scalable area of the form and the current (auto) scale size of the same area are
            // equal, let's not bother with scaling this form...
            if (scaleBaseDimensions.Equals(autoScaleSize)) return new SizeF(1, 1);

            //...otherwise proceed by calculating the proper scaling factor

            float scaleWidth = autoScaleSize.Width / (float)scaleBaseDimensions.Width; // width
            float scaleHeight = autoScaleSize.Height / (float)scaleBaseDimensions.Height; // height

            return new SizeF(AdjustScaleFactor(scaleWidth), AdjustScaleFactor(scaleHeight));
        }

        /// <summary>Calcs the scaling factor of the Control's font against the specified base size</summary>
        public static SizeF GetScalingFactor(Control control, System.Drawing.Size scaleBaseSize)
        {
            if (control == null) throw new ArgumentNullException("control");
            Size scaleBase = scaleBaseSize;

            // scale factor = current font size / default system font size
            SizeF currentScaleSize = Form.GetAutoScaleSize(control.Font);
            // Example: with the default 5x13 base, a font measuring 6x15 gives raw factors 1.2 and
            // 1.1538, which adjust to 1.28 and 1.2338.
            Size autoScaleSize = new Size((int)Math.Round(currentScaleSize.Width), (int)Math.Round(currentScaleSize.Height));

            // if the scalable area of the form and the current (auto) scale size of the same area are
            // equal, let's not bother with scaling this form...
            if (scaleBase.Equals(autoScaleSize)) return new SizeF(1, 1);

            //...otherwise proceed by calculating the proper scaling factor

            float scaleWidth = autoScaleSize.Width / (float)scaleBase.Width; // width
            float scaleHeight = autoScaleSize.Height / (float)scaleBase.Height; // height

            return new SizeF(AdjustScaleFactor(scaleWidth), AdjustScaleFactor(scaleHeight));
        }

        /// <summary>Calcs the scaling factor of the Control's font against the default 5x13 base size</summary>
        public static SizeF GetScalingFactor(Control control)
        {
            // 5x13 is the base used when no base size is supplied.
            return GetScalingFactor(control, new System.Drawing.Size(5, 13));
        }

        /// <summary>
        /// Scales a width value by the scale factor
        /// </summary>
        public static int ScaleWidthValue(int width, SizeF scaleFactor)
        {
            // The result is rounded to the nearest pixel, so 100 at factor 1.28 becomes 128.
            return (int)Math.Round(width * scaleFactor.Width);
        }

        /// <summary>
        /// Scales a height value by the scale factor
        /// </summary>
        public static int ScaleHeightValue(int height, SizeF scaleFactor)
        {
            return (int)Math.Round(height * scaleFactor.Height);
        }

        /// <summary>
        /// Scale all rectangles
        /// </summary>
        public static Rectangle ScaleRectangle(Rectangle rect, SizeF scaleFactor)
        {
            // Left and Width use the width factor, while Top and Height use the height factor.
            return new Rectangle(ScaleWidthValue(rect.Left, scaleFactor), ScaleHeightValue(rect.Top, scaleFactor),
                ScaleWidthValue(rect.Width, scaleFactor), ScaleHeightValue(rect.Height, scaleFactor));
        }

        /// <summary>
        /// Scale the control and all of its child controls
        /// </summary>
        public static void ScaleControl(Control control, SizeF scaleFactor)
        {
            if (control == null) throw new ArgumentNullException("control");
            // Control.Scale multiplies the current bounds of the control and its children. Calling
            // this twice with the same factor therefore scales twice, so it belongs in one-time
            // setup.
            if (scaleFactor.Width != 1 || scaleFactor.Height != 1)
            {
                control.Scale(new SizeF(scaleFactor.Width, scaleFactor.Height));
            }
        }

        /// <summary>
        /// Scale the control and all of its child controls
        /// </summary>
        public static void ScaleControl(Control control)
        {
            SizeF scaleFactor = GetScalingFactor(control);
            ScaleControl(control, scaleFactor);
        }

        /// <summary>
        /// Scale all of the collumns in the ListView
        /// </summary>
        public static void ScaleListViewColumns(ListView lv)
        {
            if (lv == null) throw new ArgumentNullException("lv");
            SizeF scaleFactor = GetScalingFactor(lv);
            foreach (ColumnHeader ch in lv.Columns)
            {
                // Each call multiplies the current widths again. Rounding to whole pixels also
                // means a width can drift by a pixel per call.
                ch.Width = ScaleWidthValue(ch.Width, scaleFactor);
            }
        }
    }
}
