/*
 * Gathers each data tree that an ObservableImport publishes into a list, to be read after the
 * import ends.
 */
using System.Collections.Generic;

namespace Dorrezo.Evlerio.DataExchange
{
	using System.Collections.Generic;

	public class CardioDemoObserver : AbstractFormatter
	{
		private IList<StructuredDataCollection> _ColData = new List<StructuredDataCollection>();

		public override void Notify()
		{
			// Data reads from Subject, so this observer must be registered first.
			_ColData.Add(Data);
		}

		public IList<StructuredDataCollection> ColData
		{
			get { return _ColData; }
		}

		public override void VerifyReadState()
		{
		}
	}
}
