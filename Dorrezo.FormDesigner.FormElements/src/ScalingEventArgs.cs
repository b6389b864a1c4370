using System;

namespace Dorrezo.FormDesigner.FormElements
{
    /// <summary>
    /// Event arguments to notify the user of the pending scaling event.
    /// </summary>
    public class ScalingEventArgs : EventArgs
    {
        /// <summary>
        /// Width and height scale factors are held as separate values.
        /// </summary>
        System.Drawing.SizeF _NextFactor;

        /// <summary>
        /// Builds an instance of scaling event args using the supplied fields.
        /// </summary>
        /// <param name="nextScalingFactor">The next scaling factor to define</param>
        public ScalingEventArgs(System.Drawing.SizeF nextScalingFactor)
        {
            _NextFactor = nextScalingFactor;
        }

        /// <summary>
        /// Gets or sets the next Auto Scaling Factor used in the scaling event.
        /// </summary>
        /// <value>The next scaling factor for the current scaling transformation</value>
        public System.Drawing.SizeF NextFactor 
        {
            get { return _NextFactor; }
            // Settable, so a handler can change the factor before the scaling is applied.
            set { _NextFactor = value; }
        }
    }
}
