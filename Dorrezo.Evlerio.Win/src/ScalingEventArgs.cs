using System;
using System.Drawing;

namespace Dorrezo.Evlerio.Win
{
	/// <summary>Custom Event args class.</summary>
	public class ScalingEventArgs : EventArgs
	{
		private SizeF _NextFactor;

		/// <summary>Constructor.</summary>
		public ScalingEventArgs(SizeF nextScalingFactor)
		{
			_NextFactor = nextScalingFactor;
		}

		/// <summary>Next scaling factor.</summary>
		/// <value>The next factor.</value>
		public SizeF NextFactor
		{
			get { return _NextFactor; }
			set { _NextFactor = value; }
		}
	}
}
