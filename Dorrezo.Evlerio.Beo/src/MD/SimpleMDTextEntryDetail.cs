using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Phr;

namespace Dorrezo.Evlerio.Beo.MD
{
	/// <summary>
	/// Simple text entry for MD. 
	/// </summary>
    public class SimpleMDTextEntryDetail : SimpleTextEntryDetail
    {
		/// <summary>
		/// Simple constructor.
        /// </summary>
       public SimpleMDTextEntryDetail(string text) : base(text)
       {
       }
		/// <summary>
		/// Simple constructor.
        /// </summary>
       public SimpleMDTextEntryDetail()
       {
       }

       /// <summary>
       /// The detail id is handed to the base so an existing stored entry can be rebuilt.
       /// </summary>
       public SimpleMDTextEntryDetail(long detailId, string text) : base(detailId, text)
       {
       }

       /// <summary>
       /// Always MD regardless of what the base class stores; assignments are ignored.
       /// </summary>
       public override SystemEntryType SystemEntryType
       {
           get { return SystemEntryType.MD; }
           set {}
       }
	}
}
