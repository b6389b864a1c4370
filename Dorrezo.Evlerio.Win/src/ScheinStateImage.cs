/*
 * Exposes two images from IR as read-only static properties, returning IR's value on each access.
 */
using System.Drawing;
using Dorrezo.Evlerio.Client;

namespace Dorrezo.Evlerio.Win
{
	/// <summary/>
	public static class ScheinStateImage
	{
		/// <summary>ExclamationMark.</summary>
		public static Image ExclamationMark
		{
			get { return IR.ExclamationMark; }
		}

		/// <summary>GreenCheckMark.</summary>
		public static Image GreenCheckMark
		{
			get { return IR.GreenCheckMark; }
		}
	}
}
