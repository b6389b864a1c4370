using System.Collections.Generic;
using System.Text;
using Dorrezo.Evlerio.DataExchange.Xdt;

namespace Dorrezo.Evlerio.DataExchange
{
	using System.Collections.Generic;
	using System.Text;
	using Dorrezo.Evlerio.DataExchange.Xdt;

	/// <summary>
	/// Superclass for all kinds of bdt/gdt/adt output
	/// </summary>
	public abstract class AbstractPackageOutput
	{
		#region Abstract methods

		internal abstract int WritePackage(PackageData package);
		internal abstract void Finish();
		protected abstract void WritePackageHeader();
		protected abstract void Open();

		#endregion Abstract methods

		private IEnumerator<string> _FileNames;
		private Encoding _DestEncoding;

		protected Encoding DestEncoding
		{
			get { return _DestEncoding; }
		}

		protected IEnumerator<string> FileNames
		{
			get { return _FileNames; }
		}

		/// <summary>
		/// Creates the package output for the given output type
		/// </summary>
		/// <param name="type"></param>
		/// <param name="fileNames"></param>
		/// <param name="destEncoding"></param>
		/// <returns></returns>
		/// <param name="praxInfo">Praxis informations</param>
		public static AbstractPackageOutput NewInstance(OutputType type, ICollection<string> fileNames, Encoding destEncoding, SurgeryInfo praxInfo)
		{
			AbstractPackageOutput ret = null;
			switch (type)
			{
				case OutputType.Adt:
					ret = new AdtPackageOutputStream(praxInfo);
					break;
				
				case OutputType.Bdt:
				case OutputType.BdtTM:
					ret = new BdtPackageOutputStream(praxInfo);
					break;

				case OutputType.Gdt:
					ret = new GdtPackageOutput();
					break;

				default:
					// An unknown type returns null without opening anything, so callers get null
					// rather than an exception.
					return ret;
			}

			//Init the common members
			ret._DestEncoding = destEncoding;
			// The enumerator is created before Open so that subclasses can move through the file
			// names while opening.
			ret._FileNames = fileNames.GetEnumerator();

			// Open has to come before WritePackageHeader, since the header is written to what Open
			// prepares.
			ret.Open();

			ret.WritePackageHeader();

			return ret;
		}
	}
}
