using System;
using Dorrezo.Evlerio.DataExchange.Xdt.Exceptions;

namespace Dorrezo.Evlerio.DataExchange.Xdt.Gdt
{
	/// <summary>
	/// Represents all relevant data for an export using GDT4300.
	/// This is the message itself.
	/// </summary>
	public class ExportMessage
	{
		private string _PatientID;
		private string _TestLabel;
		private string _TestIdent;
		private DateTime? _TreatmentDate;
		private DateTime? _ProbeDate;
		private string _Finding;
		private string _Comment;
		private string _ResultText;
		private string _SenderID;
		private string _ReceiverID;
		private string _Lanr;
		private string _Bsnr;
		private ExportPrescriptionInfo _PrescriptionInfo;


		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="patientID">The id of the patient.</param>
		/// <param name="testLabel">Test identifier/label for the filling system its a test for.</param>
		/// <param name="testIdent">Confirmation of a test identifier/label.</param>
		/// <param name="treatmentDate">Date of treatment.</param>
		/// <param name="probeDate">Date of probe.</param>
		/// <param name="finding">Date of analysis.</param>
		/// <param name="comment">Comment. </param>
		/// <param name="resultText">Result text.</param>
		/// <param name="senderId">ID of sender.</param>
		/// <param name="receiverId">ID of receiver.</param>
		/// <param name="lanr">Lanr.</param>
		/// <param name="bsnr">Bsnr.</param>
		public ExportMessage(string patientID,
			string testLabel,
			string testIdent,
			DateTime? treatmentDate,
			DateTime? probeDate,
			string finding,
			string comment,
			string resultText,
			string senderId,
			string receiverId,
			string lanr,
			string bsnr)
		{
			// Only the patient id and test label are required, because they are always written; an
			// empty string is accepted.
			if (patientID == null ||
				testLabel == null)
			{
				throw new ArgumentException(ExceptionMessages.PatientIdOrTestLabelNull);
			}
			_PatientID = patientID;
			_TestLabel = testLabel;
			_TestIdent = testIdent;
			_TreatmentDate = treatmentDate;
			_ProbeDate = probeDate;
			_Finding = finding;
			_Comment = comment;
			_ResultText = resultText;
			_SenderID = senderId;
			_ReceiverID = receiverId;
			// Empty values are left as null, so the export leaves out fields 0212 and 0201.
			if (!string.IsNullOrEmpty(lanr))
			{
				_Lanr = lanr;
			}
			if (!string.IsNullOrEmpty(bsnr))
			{
				_Bsnr = bsnr;
			}
		}


		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="patientID">The id of the patient.</param>
		/// <param name="testLabel">Test identifier/label for the filling system its a test for.</param>
		/// <param name="testIdent">Confirmation of a test identifier/label.</param>
		/// <param name="treatmentDate">Date of treatment.</param>
		/// <param name="probeDate">Date of probe.</param>
		/// <param name="finding">Date of analysis.</param>
		/// <param name="prescriptionInfo">A class holding all medication information.</param>
		/// <param name="resultText">Result text.</param>
		/// <param name="senderId">ID of sender.</param>
		/// <param name="receiverId">ID of receiver.</param>
		/// <param name="lanr">Lanr.</param>
		/// <param name="bsnr">Bsnr.</param>
		public ExportMessage(string patientID,
			string testLabel,
			string testIdent,
			DateTime? treatmentDate,
			DateTime? probeDate,
			string finding, 
			ExportPrescriptionInfo prescriptionInfo,
			string resultText,
			string senderId,
			string receiverId,
			string lanr,
			string bsnr)
		{
			// Same rules as the other constructor. This one takes prescription data and leaves
			// Comment null, so field 6227 is skipped.
			if (patientID == null ||
				testLabel == null)
			{
				throw new ArgumentException(ExceptionMessages.PatientIdOrTestLabelNull);
			}
			_PatientID = patientID;
			_TestLabel = testLabel;
			_TestIdent = testIdent;
			_TreatmentDate = treatmentDate;
			_ProbeDate = probeDate;
			_Finding = finding;
			_PrescriptionInfo = prescriptionInfo;
			_ResultText = resultText;
			_SenderID = senderId;
			_ReceiverID = receiverId;
			if (!string.IsNullOrEmpty(lanr))
			{
				_Lanr = lanr;
			}
			if (!string.IsNullOrEmpty(bsnr))
			{
				_Bsnr = bsnr;
			}
		}

		/// <summary>
		/// Get test ident.
		/// </summary>
		public string TestIdent
		{
			get { return _TestIdent; }
		}

		/// <summary>
		/// Get probe date of this message.
		/// </summary>
		public DateTime? ProbeDate
		{
			get { return _ProbeDate; }
		}

		/// <summary>
		/// Get patient id.
		/// </summary>
		public string PatientID
		{
			get { return _PatientID; }
		}

		/// <summary>
		/// Get test label.
		/// </summary>
		public string TestLabel
		{
			get { return _TestLabel; }
		}

		/// <summary>
		/// Get date of treatment.
		/// </summary>
		public DateTime? TreatmentDate
		{
			get { return _TreatmentDate; }
		}

		/// <summary>
		/// Get date of analysis.
		/// </summary>
		public string Finding
		{
			get { return _Finding; }
		}

		/// <summary>
		/// Get comment.
		/// </summary>
		public string Comment
		{
			get { return _Comment; }
		}

		/// <summary>
		/// Get result text.
		/// </summary>
		public string ResultText
		{
			get { return _ResultText; }
		}

		/// <summary>
		/// Get sender id.
		/// </summary>
		public string SenderID
		{
			get { return _SenderID; }
		}

		/// <summary>
		/// Get receiver id.
		/// </summary>
		public string ReceiverID
		{
			get { return _ReceiverID; }
		}

		/// <summary>
		/// Lanr.
		/// </summary>
		public string Lanr
		{
			get { return _Lanr; }
			// The setter bypasses the constructor's empty-to-null rule; the exporter still skips
			// empty values.
			set { _Lanr = value; }
		}

		/// <summary>
		/// Bsnr.
		/// </summary>
		public string Bsnr
		{
			get { return _Bsnr; }
			set { _Bsnr = value; }
		}

		/// <summary>
		/// Class with all medication informations in a prescription.
		/// </summary>
		public ExportPrescriptionInfo PrescriptionInfo
		{
			get{ return _PrescriptionInfo;}
			set{ _PrescriptionInfo = value;}
		}

	}
}
