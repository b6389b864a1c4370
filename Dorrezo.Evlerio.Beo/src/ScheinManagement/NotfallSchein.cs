using Dorrezo.Common.DataContainer;
using System;
using Dorrezo.Evlerio.Beo.PatientManagement;
using System.Collections.Generic;
using System.Drawing;

namespace Dorrezo.Evlerio.Beo.ScheinManagement
{
	/// <summary>
	/// Emergency billing case. Its default FK4239 subgroup differs from every subgroup that
	/// GetScheinSubGroups offers.
	/// </summary>
	public class NotfallSchein : Schein
	{
		private long _NotfallScheinId;
		private DateTime? _FK4125Von;
		private DateTime? _FK4125Bis;
		private string _FK4126;
		private string _FK4243;

		/// <summary>
		/// The type is always Notfall. GetScheinType ignores the ScheinType property and returns
		/// Notfall.
		/// </summary>
		public NotfallSchein()
		{
			ScheinType = ScheinType.Notfall;
			FK4239 = ScheinUntergruppe.UrlaubsKrankheitsVertretung;
		}

		/// <summary>
		/// Get or set the private NotfallScheinId
		/// </summary>
		public long NotfallScheinId
		{
			get { return _NotfallScheinId; }
			set { _NotfallScheinId = value; }
		}

		/// <summary>
		/// Get or set the FK4125Von field.
		/// Format: CCYYMMT (C= Century, Y = Year, M = Month, T = Tag)
		/// </summary>
		public DateTime? FK4125Von
		{
			get { return _FK4125Von; }
			set { _FK4125Von = value; }
		}

		/// <summary>
		/// Get or set the FK4125Bis field.
		/// Format: CCYYMMT (C= Century, Y = Year, M = Month, T = Tag)
		/// </summary>
		public DateTime? FK4125Bis
		{
			get { return _FK4125Bis; }
			set { _FK4125Bis = value; }
		}

		/// <summary>
		/// Get or set the LANR of the ordering physician
		/// </summary>
		public string FK4126
		{
			get { return _FK4126; }
			set { _FK4126 = value; }
		}

		/// <summary>
		/// Get or set the BSNR that the LANR accurs
		/// </summary>
		public string FK4243
		{
			get { return _FK4243; }
			set { _FK4243 = value; }
		}

		public override Color ScheinColor
		{
			// Fixed display colour used for every emergency case.
			get { return Color.FromArgb(247, 230, 223); }
		}

		public override ScheinType GetScheinType()
		{
			return ScheinType.Notfall;
		}

		/// <summary>
		/// Builds a new list on each call, so callers may change it without affecting other calls.
		/// </summary>
		public override List<ScheinUntergruppe> GetScheinSubGroups()
		{
			var result = new List<ScheinUntergruppe>();
			result.Add(ScheinUntergruppe.ArztAmtGemein);
			result.Add(ScheinUntergruppe.Bundeswehr);
			result.Add(ScheinUntergruppe.GebManager2000);
			result.Add(ScheinUntergruppe.Polizei);
			result.Add(ScheinUntergruppe.Rehabilitationstraeger);
			result.Add(ScheinUntergruppe.TechnikerKrankenkasseDaten);
			return result;
		}

		/// <summary>
		/// Base rules run first. The missing-practice-number warning is appended to their result
		/// and tagged with field number 4243.
		/// </summary>
		public override List<ErrorMessage> CheckRules(DateTime? fk4109, BesonderePersonengruppe besP, DMPKennzeichen dmp)
		{
			var errorList = base.CheckRules(fk4109, besP, dmp);
			// Only null or empty is flagged. The content of a filled-in value is not checked here.
			if (string.IsNullOrEmpty(_FK4243)) errorList.Add(new ErrorMessage(Constant.ErrorMessageTypes.ScheinRuleCheckMessage,
				ErrorSeverity.ClinicalRelevantWarning, 4243, SR.NotfallSchein_RuleErrorFK4243));
			return errorList;
		}
	}
}
