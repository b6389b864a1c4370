using System;
using System.Collections.Generic;
using System.ComponentModel;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Adt;
using Dorrezo.Evlerio.DataExchange.Xdt.Ldt;
using System.Text;

namespace Dorrezo.Evlerio.DataExchange
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using Dorrezo.Evlerio.DataExchange.Xdt;
	using Dorrezo.Evlerio.DataExchange.Xdt.Adt;
	using Dorrezo.Evlerio.DataExchange.Xdt.Ldt;
	using System.Text;

	/// <summary>
	/// Observable class that traverses a folder for xdt files and returns a structured
	/// data collection
	/// </summary>
	public abstract class ObservableImport : IProgressStateProvider
	{
		/// <summary>
		/// Observers are notified in registration order, and the same observer may be added more
		/// than once.
		/// </summary>
		private ICollection<AbstractFormatter> _Observers = new LinkedList<AbstractFormatter>();
		private StructuredDataCollection _Data;
		private Exception _ExceptionOccured;


		public StructuredDataCollection Data
		{
			get { return _Data; }
			protected set { _Data = value; }
		}

		private BackgroundWorker _Worker;

		public BackgroundWorker Worker
		{
			get
			{
				return _Worker;
			}
			set
			{
				_Worker = value;
				//This actually shouldn't be here, but is easiest here...
				foreach (AbstractFormatter o in _Observers)
				{
					// Passes the new worker on to observers already registered; observers added
					// later get it in RegisterObserver.
					o.Worker = _Worker;
				}
			}
		}

		/// <summary>
		/// Registers an observer of a certain outputtype
		/// </summary>
		/// <param name="observer"></param>
		public void RegisterObserver(AbstractFormatter observer)
		{
			if (observer != null)
			{
				// The worker and subject are set on the observer as it is added, so it can use
				// Data from the first notification on.
				observer.Worker = _Worker;
				_Observers.Add(observer);
				observer.Subject = this;
			}
		}

		/// <summary>
		/// Unregisters all observers
		/// </summary>
		/// <param name="observer"></param>
		public void UnregisterAll(AbstractFormatter observer)
		{
			// Removes every copy of the observer, since RegisterObserver allows duplicates.
			while (_Observers.Remove(observer))
			{
				;
			}
		}

		/// <summary>
		/// Unregisters one observer
		/// </summary>
		/// <param name="observer"></param>
		public void Unregister(AbstractFormatter observer)
		{
			_Observers.Remove(observer);
		}

		/// <summary>
		/// Notifies the observer about a new package
		/// </summary>
		protected void NotifyObservers()
		{
			foreach (AbstractFormatter o in _Observers)
			{
				o.Notify();
			}
		}

		protected abstract void Finish();

		/// <summary>
		/// Starts the file traversal
		/// </summary>
		public void Start()
		{
			try 
			{
				StartImport();
			}
			catch (Exception e)
			{
				// Exceptions are stored rather than rethrown; callers must check ExceptionOccurred
				// after Start returns.
				_ExceptionOccured = e;
			}
			finally 
			{
				// Finish always runs, whether the import succeeded or failed.
				Finish();
			}
		}

		protected abstract void StartImport();

		/// <summary>
		/// Set the actual data
		/// </summary>
		/// <param name="data"></param>
		protected void SetData(StructuredDataCollection data)
		{
			_Data = data;
			// Observers read Data through their subject, so the field must be assigned before they
			// are notified.
			NotifyObservers();
		}

		public static ObservableImport LdtImport(string source)
		{
			return new ObservableLdtImport(source);
		}

		public static ObservableImport XdtImport(string source, InputType inputType)
		{
			// This overload sets delete to true.
			return new ObservableXdtImport(source, inputType, true);
		}

		public static ObservableImport XdtImport(string source, InputType inputType, Encoding enc)
		{
			return new ObservableXdtImport(source, inputType, true, enc);
		}

		public static ObservableImport Import(string source, InputType inputType, bool delete)
		{
			ObservableImport ret = null;
			switch (inputType)
			{
				//Create the appropriate observer
				case InputType.Adt:
					ret = new ObservableAdtImport(source, delete);
					break;
				case InputType.Ldt:
					ret = new ObservableLdtImport(source);
					break;
				// Any input type other than Adt and Ldt falls back to the Xdt importer.
				default:
					//Xdt and anything we didn't know about (bad things)
					ret = new ObservableXdtImport(source, inputType, delete);
					break;

			}
			return ret;
		}

		public static ObservableImport XdtImport(string source, InputType inputType, bool delete)
		{
			return new ObservableXdtImport(source, inputType, delete);
		}

		public static ObservableImport XdtImport(string source, InputType inputType, bool delete, Encoding enc)
		{
			return new ObservableXdtImport(source, inputType, delete, enc);
		}

		public System.Exception ExceptionOccurred
		{
			get { return _ExceptionOccured; }
		}

		public abstract double ProgressInfo { get; }

		public abstract void Cancel();
	}
}
