/*
 * Surgery variant of the medicament search child window. It creates one
 * MedicamentSearchInputControlSurgery on first access and caches it in SearchInputControlStore. It
 * then returns that same instance as the package data request view, so both properties share a
 * single control.
 */
using System.Windows.Forms;
using Dorrezo.Evlerio.Module.Medication.Presenter;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Medication.Search
{
	internal class MedicamentSearchChildWindowSurgery : AbstractMedicamentSearchChildWindow
	{
		#region Components designer

		private System.ComponentModel.IContainer components = null;
		#endregion

		public MedicamentSearchChildWindowSurgery()
		{
		}

		public override SearchInputControl SearchInputControl
		{
			get
			{
				// The control is created only when the store is still null. Later reads return the
				// cached instance.
				this.SearchInputControlStore = this.SearchInputControlStore ??
				                               new MedicamentSearchInputControlSurgery();
				return this.SearchInputControlStore;
			}
		}

		public override IPackageDataRequestView PackageDataRequestView
		{
			get
			{
				return this.SearchInputControl as MedicamentSearchInputControlSurgery;
			}
		}

		public override void OnActivated()
		{
			base.OnActivated();
		}

		#region Dispose

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}
