using System;
using System.Threading;

namespace Dorrezo.Evlerio.DataExchange.Xdt.Ldt
{
	/// <summary>
	/// Observable import of an ldt file.
	/// </summary>
	internal class ObservableLdtImport : ObservableImport
	{
		/// <summary>
		/// Pulls one record collection at a time from the file; the progress value comes from it as
		/// well.
		/// </summary>
		private XdtMapper		    _Mapper;
		private bool			    _Cancel;
		private bool				_Finished;

		public override double ProgressInfo
		{
			get{return this._Mapper.ProgressInfo;}
		}

		protected override void StartImport()
		{
			// Cancel is polled once per record, so a record that is already being read finishes
			// first.
			try
			{
				while(!this._Cancel)
				{
					StructuredDataCollection sdColl = _Mapper.GetNext();
					if(sdColl == null)break;
					this.SetData(sdColl);
				}
			}
			finally
			{
				// Set by a normal end, a cancel or an exception; CheckFinish waits on this flag.
				this._Finished = true;
			}
		}

		protected override void Finish()
		{
			this._Mapper.Finish();
		}
	
		internal ObservableLdtImport(String source)
		{
			MappingDefinition def = new MappingDefinition(MappingFiles.LdtMapping);
			this._Mapper = new XdtMapper(source,def,false);
		}

		public override void Cancel()
		{
			this._Cancel = true;
			// Waits on its own thread so that Cancel returns straight away; Finish runs once the
			// import loop has left.
			Thread t = new Thread(new ThreadStart(this.CheckFinish));
			t.Start();
		}

		private void CheckFinish()
		{
			// Checks every 500 ms. If StartImport never runs, the flag stays false and
			// this thread never ends.
			while(!this._Finished)
			{
				try 
				{
					Thread.Sleep(500);
				}
				catch{}
			}
			this.Finish();
		}
	}
}
