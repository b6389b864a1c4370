/*
 * Base class for MD patient record entry details. It fixes SystemEntryType to MD and ignores
 * assignments to it. It makes the short record string the same as the full one. Subclasses must
 * supply IdDetail and ToPatientRecordString.
 */
using System;
using Dorrezo.Evlerio.Beo.Phr;

namespace Dorrezo.Evlerio.Beo.MD
{
    public abstract class AbstractMDPatientRecordEntryDetail : AbstractPatientRecordEntryDetail
	{
		public abstract override long IdDetail { get; set; }
		public abstract override string ToPatientRecordString();

		public override SystemEntryType SystemEntryType
		{
			get{return SystemEntryType.MD;}
			set{}
		}

		public override string ToPatientRecordStringShort()
		{
			return ToPatientRecordString();
		}

		public override void ShowAndEdit()
		{
			throw new NotImplementedException("Not implemented yet."); 
		}
		
		public override AbstractPatientRecordEntryDetail ParseText(string text)
		{
			throw new NotImplementedException("Not implemented yet."); 
		}
		
		
		public override bool IsModified
		{ 
			get { throw new NotImplementedException("Not implemented yet."); }
		}
		
		public override bool Editable
		{ 
			get {throw new NotImplementedException("Not implemented yet.");}
		}
	}
}
