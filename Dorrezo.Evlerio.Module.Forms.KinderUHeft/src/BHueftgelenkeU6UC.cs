/*
 * Shows a main checkbox with right and left checkboxes beside it, all bound through CheckState to
 * U6BO properties. The side pair is enabled only while the main box is checked. The designer part
 * wires the main box's CheckedChanged to the handler, and the constructor applies the same rule
 * once.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	/// <summary>
	/// Summary description for BHueftgelenkeU6UC.
	/// </summary>
	public partial class BHueftgelenkeU6UC : Mutterpass.UI.ErrorProviderControl
	{
		#region common components

		System.ComponentModel.IContainer components;

		#endregion

		#region constructors
		
		public BHueftgelenkeU6UC()
		{
			// This call is required by the Windows.Forms UserControl Designer.
			InitializeComponent();
			// Must follow InitializeComponent, which creates the checkboxes. A new main box is
			// unchecked, so the side boxes start disabled.
			EnableDisableDysplasieOderLuxationszeichen();
		}

		#endregion
		
        #region Event handlers

		/// <summary>
		/// Disabling only greys out the side boxes; their checked state and bound values stay as
		/// they were.
		/// </summary>
		private void EnableDisableDysplasieOderLuxationszeichen()
		{
			if(_chU6BodyDysplasieOderLuxationszeichen.Checked == false)
			{
				_chU6BodyDysplasieOderLuxationszeichenLinks.Enabled = false;
				_chU6BodyDysplasieOderLuxationszeichenRechts.Enabled = false;
			}
			else
			{
				_chU6BodyDysplasieOderLuxationszeichenLinks.Enabled = true;
				_chU6BodyDysplasieOderLuxationszeichenRechts.Enabled = true;
			}
		}

		private void _chU6BodyDysplasieOderLuxationszeichen_CheckedChanged(object sender, EventArgs e)
		{
			EnableDisableDysplasieOderLuxationszeichen();
		}

		#endregion

		#region UserControl overrrides

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion

	}
}
