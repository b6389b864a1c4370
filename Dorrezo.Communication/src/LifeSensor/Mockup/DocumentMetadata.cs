using System;
using System.Collections.Generic;
using Dorrezo.Communication.Data;

namespace Dorrezo.Communication.LifeSensor.Mockup
{
	/// <summary>
	/// Index of a mockup record's folder, kept as metadata.xml beside the document files: the
	/// documents saved and the ids of those deleted.
	/// </summary>
	[Serializable]
	public class DocumentMetadata
	{
		private List<Document> _Documents = new List<Document>();
		private List<string> _DeletedDocuments = new List<string>();

		public List<Document> Documents
		{
			get { return _Documents; }
			set { _Documents = value; }
		}

		public List<string> DeletedDocuments
		{
			get { return _DeletedDocuments; }
			set { _DeletedDocuments = value; }
		}

		public void Add(Document document)
		{
			_Documents.Add(document);
		}
	}
}
