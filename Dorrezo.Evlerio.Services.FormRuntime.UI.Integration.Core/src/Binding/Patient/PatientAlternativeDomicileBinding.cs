/*
 * Holds seven bindings that fill address and name fields from the patient's alternative data. Each
 * one reads the patient from the binding context and applies nothing when none is present. City,
 * zip code and surname prefer the Alt property when it is non-empty and fall back to the regular
 * one. Street and city-with-zip delegate to patient helpers with fixed length arguments, and the
 * forename binding joins several name parts through StringHelper.
 */
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient
{
	public class PatientAlternativeDomicileBinding : BindingBase 
	{
		public const string BindingKey = "/Patient/DomicileAlt";

		public PatientAlternativeDomicileBinding() : base(BindingKey) { }

		protected override void OnBind(IBindable instance, BindingContext context)
		{
			var patient = context.Get<Beo.PatientManagement.Patient>();
			if (patient != null)
			{
				// Falls back to City when AltCity is null or empty; if both are empty, no Apply
				// call is made.
				string town = !string.IsNullOrEmpty(patient.AltCity) ? patient.AltCity : patient.City;
				if (!string.IsNullOrEmpty(town))
				{
					instance.Apply(town);
				}
			}
		}
	}


	public class PatientAlternativeDomicileWithZipCodeBinding : BindingBase
	{
		public const string BindingKey = "/Patient/DomicileWithZipcodeAlt";

		public PatientAlternativeDomicileWithZipCodeBinding() : base(BindingKey) { }

		protected override void OnBind(IBindable instance, BindingContext context)
		{
			var patient = context.Get<Beo.PatientManagement.Patient>();
			if (patient != null)
			{
				instance.Apply(GetBindingResult(patient));
			}
		}

		private static string GetBindingResult(Beo.PatientManagement.Patient patient)
		{
			// The helper gets a maximum length of 24, and its result is trimmed of surrounding
			// whitespace.
			return patient.GetAlternateCityforDynforms(maxLength: 24).Trim();
		}
	}


	public class PatientAlternativeForenameBinding : BindingBase 
	{
		public const string BindingKey = "/Patient/FornameAlt";

		public PatientAlternativeForenameBinding() : base(BindingKey) { }

		protected override void OnBind(IBindable instance, BindingContext context)
		{
			var patient = context.Get<Beo.PatientManagement.Patient>();
			if (patient != null)
			{
				instance.Apply(GetBindingResult(patient));
			}
		}

		private static string GetBindingResult(Beo.PatientManagement.Patient patient)
		{
            // Joins title, first name (the alternative one if set), name affix and VorsatzWort
            // with a single-space separator, passing 21 as the helper's length argument, then
            // trims the result.
            return StringHelper.CombineAndTrim(" ", 21, patient.Title, 
                !string.IsNullOrEmpty(patient.AltFirstName) ? patient.AltFirstName : patient.FirstName, 
                patient.NameAffix, 
                patient.VorsatzWort).Trim();
		}
	}


	public class PatientAlternativeStreetBinding : BindingBase
	{
		public const string BindingKey = "/Patient/StreetAlt";

		public PatientAlternativeStreetBinding() : base(BindingKey) { }

		protected override void OnBind(IBindable instance, BindingContext context)
		{
			var patient = context.Get<Beo.PatientManagement.Patient>();
			if (patient != null)
			{
				// The street text comes from the patient helper with a length argument of 30 and
				// is applied even when empty.
				string street = patient.GetAlternativeStreetAddressForDynForms(maxLength: 30);
				instance.Apply(street);
			}
		}
	}


	public class PatientAlternativeSurenameBinding : BindingBase 
	{
		public const string BindingKey = "/Patient/SurnameAlt";

		public PatientAlternativeSurenameBinding() : base(BindingKey) { }

		protected override void OnBind(IBindable instance, BindingContext context)
		{
			var patient = context.Get<Beo.PatientManagement.Patient>();
			if (patient != null)
			{
				// The alternative surname wins when it is non-empty. The chosen name goes through
				// SaveTrim with 30 and is applied even if empty.
				string name = !string.IsNullOrEmpty(patient.AltName) ? patient.AltName : patient.Name;
				name = StringHelper.SaveTrim(name, 30);
				instance.Apply(name);
			}
		}
	}


	public class PatientAlternativeSurenameForenameBinding : BindingBase 
	{
		public const string BindingKey = "/Patient/SurnameFornameAlt";

		public PatientAlternativeSurenameForenameBinding() : base(BindingKey) { }

		protected override void OnBind(IBindable instance, BindingContext context)
		{
			var patient = context.Get<Beo.PatientManagement.Patient>();
			if (patient != null)
			{
				// AltNameFirstname is applied after whitespace is trimmed from both ends.
				var name = patient.AltNameFirstname;
				instance.Apply(name.Trim());
			}
		}
	}


	public class PatientAlternativeZipCodeBinding : BindingBase
	{
		public const string BindingKey = "/Patient/ZipcodeAlt";

		public PatientAlternativeZipCodeBinding() : base(BindingKey) { }

		protected override void OnBind(IBindable instance, BindingContext context)
		{
			var patient = context.Get<Beo.PatientManagement.Patient>();
			if (patient != null)
			{
				// Uses the same fallback as the city binding: AltZipCode, else ZipCode. No Apply
				// call is made when both are empty.
				string zipCode = !string.IsNullOrEmpty(patient.AltZipCode) ? patient.AltZipCode : patient.ZipCode;
				if (!string.IsNullOrEmpty(zipCode))
				{
					instance.Apply(zipCode);
				}
			}
		}
	}
}
