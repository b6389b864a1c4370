using System;
using System.ComponentModel;
using System.IO;
using System.Security.Cryptography;
using System.Threading;
using Dorrezo.Evlerio.Beo.PatientManagement;
using System.Text;

namespace Dorrezo.Evlerio.DataExchange
{
	using System;
	using System.ComponentModel;
	using System.IO;
	using System.Security.Cryptography;
	using System.Threading;
	using Dorrezo.Evlerio.Beo.PatientManagement;
	using System.Text;

	/// <summary>
	/// Base for observers registered on an ObservableImport; Data reads from that subject, so
	/// Subject must be set before Data is used.
	/// </summary>
	public abstract class AbstractFormatter
	{
		public abstract void VerifyReadState();
		public abstract void Notify();
		private ObservableImport _Subject;
		private BackgroundWorker _Worker;

		internal ObservableImport Subject
		{
			get { return _Subject; }
			set
			{
				// A null value is ignored, so once a subject is set it cannot be cleared through
				// this property.
				if (value != null)
					_Subject = value;
			}
		}

		private bool _CorrectFileState = false;


		/// <summary>
		/// Sets/Gets whether the file/folder is correct
		/// </summary>
		protected bool CorrectFileState
		{
			get { return _CorrectFileState; }
			set { _CorrectFileState = value; }
		}

		/// <summary>
		/// Holds the raw data tree
		/// </summary>
		protected StructuredDataCollection Data
		{
			get { return _Subject.Data; }
		}

		internal BackgroundWorker Worker
		{
			get
			{
				return _Worker;
			}
			set
			{
				_Worker = value;
			}
		}
		
		private Patient _CurrentPatient = null;
		private long? _PatientSelected = null;

		public Patient CurrentPatient
		{
			get { return _CurrentPatient; }
			set { _CurrentPatient = value; }
		}

		//These 2 are used for the patient identification push-back action
		private Patient _UnresolvedPatient = null;

		/// <summary>
		/// Holds the patient that couldn't be identified
		/// </summary>
		public Patient UnresolvedPatient
		{
			get { return _UnresolvedPatient; }
			set { _UnresolvedPatient = value; }
		}

		private long? _ResolvedPatientId = null;

		/// <summary>
		/// Holds the identified patient id
		/// </summary>
		public long? ResolvedPatientId
		{
			// The getter is private because only ChooseIdPatient polls it; outside code only sets
			// it to end the wait.
			private get { return _ResolvedPatientId; }
			set { _ResolvedPatientId = value; }
		}

		public long? PatientSelected
		{
			get { return _PatientSelected; }
			set { _PatientSelected = value; }
		}

		/// <summary>
		/// Blocks the thread, raises the event, until the user has chosen a patient
		/// </summary>
		/// <param name="patient"></param>
		/// <returns></returns>
		protected Patient ChooseIdPatient(Patient patient)
		{
			// Publishing the unresolved patient first lets the handler see which patient needs
			// identifying before this thread starts to wait.
			UnresolvedPatient = patient;

			//Wait until the user has done his job
			while (!ResolvedPatientId.HasValue)
			{
				try
				{
					// Polls every 500 ms with no timeout, so this thread stays blocked until some
					// other code sets ResolvedPatientId.
					Thread.Sleep(500);
				}
				catch
				{
					// Ignore for mono
				}
			}
			// Returns CurrentPatient, not a lookup of the resolved id, so the resolving side has
			// to set CurrentPatient before or with ResolvedPatientId.
			return CurrentPatient;
		}
		public String CreateHashValue(string fileName)
		{
			// The file is opened read-only and closed when hashing ends, even if hashing throws.
			using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
			{
				MD5CryptoServiceProvider myHash = new MD5CryptoServiceProvider();
				byte[] MD5hash = myHash.ComputeHash(fs);

				StringBuilder sb = new StringBuilder();
				for (int i = 0; i < MD5hash.Length; i++)
				{
					// "x2" writes two lowercase hex digits per byte, so a 16-byte MD5 digest
					// yields a 32-character string.
					sb.Append(MD5hash[i].ToString("x2"));
				}
				return sb.ToString();
			}
		}
	}
}
