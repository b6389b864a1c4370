/*
 * Configuration for the simulation wrapper that accepts every call and keeps nothing: property
 * reads return null, writes and Apply are ignored, and both access-property collections are null.
 */
using System.Collections.Generic;
using System.Collections;
using Dorrezo.Communication;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsSdk.SdkWrapper.SdkTest {
	partial class SdkTestConfiguration : Dorrezo.Communication.IConfiguration
	{
		public ICollection<Dorrezo.Communication.IProperty> OnlineReadAccessProperties {
			get {
				return null;
			}
		}

		public ICollection<Dorrezo.Communication.IProperty> OnlineWriteAccessProperties {
			get {
				return null;
			}
		}

		public void Apply() {
		}

		public void ApplyTo(string plugInName) {
		}

		public string GetProperty(string propertyName) {
			return null;
		}

		public void Reset() {
		}

		public void SetProperty(string propertyName, string value) {
		}
	}
}
