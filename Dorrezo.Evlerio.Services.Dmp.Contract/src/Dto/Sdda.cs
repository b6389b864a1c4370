/*
 * One KV, DMP and KT string triple. DmpDaSerializable writes each one as an SDDA element with
 * these three children in this order.
 */
namespace Dorrezo.Evlerio.Services.Dmp.Contract.Dto
{
	public class Sdda
	{
        public Sdda() { }
        
        public Sdda(string kv, string dmp, string kt)
        {
            this.KV = kv;
            this.DMP = dmp;
            this.KT = kt;
        }

		public string KV
        {
            get;
            set;
        }

		public string DMP
        {
            get;
            set;
        }

		public string KT
        {
            get;
            set;
        }
	}
}
