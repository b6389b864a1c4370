/*
 * Holds a lab slip's orders in one list created by the constructor. Orders has no setter, so
 * callers fill that same list in place.
 */
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Lab
{
	public class LabSlipData
    {
        #region
		private List<Order> _Orders = null;
        #endregion

        public LabSlipData()
        {
            _Orders = new List<Order>();
        }

        public List<Order> Orders {
			get { return _Orders; }
		}				
	}
}
