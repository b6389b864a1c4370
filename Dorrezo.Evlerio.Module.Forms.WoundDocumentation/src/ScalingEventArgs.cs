using System;
using System.Drawing;

namespace Dorrezo.Evlerio.Module.Forms.WoundDocumentation
{
    /// <summary>
    /// Arguments used in <see cref="WoundDocumentationView.Measured"/>.
    /// </summary>
    public class ScalingEventArgs : EventArgs
    {
        /// <summary>
        /// This is a mutable value, so event handlers can change the factor that the raiser reads
        /// back after the event.
        /// </summary>
        SizeF _NextFactor;

        /// <summary>
        /// Initializes a new instance of the <see cref="ScalingEventArgs"/> class.
        /// </summary>
        /// <param name="nextScalingFactor">The next scaling factor.</param>
        public ScalingEventArgs(SizeF nextScalingFactor)
        {
            _NextFactor = nextScalingFactor;
        }

        /// <summary>
        /// Gets or sets the next factor.
        /// </summary>
        /// <value>The next factor.</value>
        public SizeF NextFactor
        {
            get { return _NextFactor; }
            // The setter lets a handler replace the factor; SizeF is a struct, so the raiser gets
            // a copy.
            set { _NextFactor = value; }
        }
    }
}
