using System;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Services.Dmp.Contract;
using Dorrezo.Evlerio.Services.Dmp.Contract.Export;
using Dorrezo.Evlerio.Services.Dmp.Contract.Patient;
using Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Attributes;
using Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Data;
using Dorrezo.Evlerio.Services.Dmp.Contract.Xml.DisplayTags;
using Dorrezo.Evlerio.Services.Dmp.Core.Attributes;
using ArgumentFormatException = Dorrezo.Evlerio.Services.Dmp.Contract.ArgumentFormatException;

namespace Dorrezo.Evlerio.Services.Dmp.Core.Xml
{
	/// <summary>
	///     Abstract Base class for the context builder of all DMP programs
	/// </summary>
	public abstract partial class DmpTemplateContextBuilder
	{
		/// <summary>
		///     Builds the basic template context
		/// </summary>
		/// <returns></returns>
		public abstract DmpTemplateContext BuildContext();

		/// <summary>
		///     Returns the document type
		/// </summary>
		/// <returns></returns>
		protected abstract DmpDocumentationTypes GetDocumentationType();

		/// <summary>
		///     Returns the documentation identifying name.
		/// </summary>
		/// <returns></returns>
		protected abstract string GetIdentifyingName();

		/// <summary>
		///     MDDailog-Pruefnummer
		/// </summary>
		/// <returns></returns>
		protected abstract string GetKbvPruefnummer();

		/// <summary>
		///     Returns the Software Name if this XPM (eKoch-Programm or Patient Record System)
		/// </summary>
		/// <returns></returns>
		protected abstract string GetXpmSoftwareName();

		/// <summary>
		///     Returns the Software Version of this XPM (eKoch-Programm or Patient Record System)
		/// </summary>
		/// <returns></returns>
		protected abstract string GetXpmSoftwareVersion();

		/// <summary>
		///     Returns the Software Name of the documentation's representation (the XSD)
		/// </summary>
		/// <returns></returns>
		protected abstract string GetXsdSoftwareName();

		/// <summary>
		///     Returns the Software Version of the documentation's representation (the XSD)
		/// </summary>
		/// <returns></returns>
		protected abstract string GetXsdSoftwareVersion();

		/// <summary>
		///     Builds the template context's body element
		/// </summary>
		/// <returns></returns>
		protected abstract BodyElement BuildBody();

		#region Paragraph specific building methods

		/// <summary>
		///     Builds administrative data paragraph.
		/// </summary>
		/// <returns></returns>
		protected abstract SciphoxParagraphElement BuildParagraphAdministrativeData();

		/// <summary>
		///     Builds anamnesis paragraph
		/// </summary>
		/// <returns></returns>
		protected abstract SciphoxParagraphElement BuildParagraphAnamnesis();

		/// <summary>
		///     Builds relevant ocurreneces paragraph
		/// </summary>
		/// <returns></returns>
		protected abstract SciphoxParagraphElement BuildParagraphRelevantOccurrences();

		/// <summary>
		///     Builds medication paragraph
		/// </summary>
		/// <returns></returns>
		protected abstract SciphoxParagraphElement BuildParagraphMedication();

		/// <summary>
		///     Builds training paragraph.
		/// </summary>
		/// <returns></returns>
		protected abstract SciphoxParagraphElement BuildParagraphTraining();

		/// <summary>
		///     Builds treatment plan paragraph.
		/// </summary>
		/// <returns></returns>
		protected abstract SciphoxParagraphElement BuildParagraphTreatmentPlan();

		#endregion
	}
}
