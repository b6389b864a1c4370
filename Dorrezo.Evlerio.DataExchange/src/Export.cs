using System.Collections.Generic;
using System.Text;
using Dorrezo.Evlerio.DataExchange.Xdt;

namespace Dorrezo.Evlerio.DataExchange
{
	using System.Collections.Generic;
	using System.Text;
	using Dorrezo.Evlerio.DataExchange.Xdt;

	/// <summary>
	/// Runs one export and reports its progress; _Parser stays null until an export starts, and
	/// ProgressInfo returns 0 until then.
	/// </summary>
	public class Export : IProgressStateProvider
	{
		/// <summary>
		/// Holds a count for the maximum number of packages
		/// </summary>
		private int _PackageCount = 1;

		/// <summary>
		/// Holds the current package number, starting with (assumed that the filter found some packages) 1
		/// </summary>
		private double _CurrentPackageNumber;

		private AbstractExportDataParser _Parser;




		public void ExportDataBdt(AbstractExportDataParser parser, ICollection<string> fileNames, Encoding destEncoding)
		{
			_Parser = parser;

			//Collect the data to export
			parser.ParseData();

			AbstractPackageOutput bdtOutput = AbstractPackageOutput.NewInstance(OutputType.Bdt, fileNames, destEncoding, parser.SurgeryInfo);

			// If the parser finds no packages, the count becomes 0 and ProgressInfo treats the
			// write part as complete.
			_PackageCount = parser.PackageTypes.Count;

			foreach (int id in XdtPackageSorter.SortedI(parser.PackageTypes, OutputType.Bdt))
			{
				_CurrentPackageNumber++;

				PackageData data = parser.GetDataPackage(id);

				//Sort the core package fields, to get a new valid bdt package
				XdtPackageSorter.SortBdtPackageFields(data);

				//Hand it over to the writer engine
				bdtOutput.WritePackage(data);
			}

			bdtOutput.Finish();
		}

		public void ExportDataBdtTM(AbstractExportDataParser phrDataParser, ICollection<string> fileNames, Encoding encoding)
		{
			_Parser = phrDataParser;

			//Collect the data to export
			phrDataParser.ParseData();
			
			AbstractPackageOutput bdtOutput = AbstractPackageOutput.NewInstance(OutputType.BdtTM, fileNames, encoding, phrDataParser.SurgeryInfo);

			_PackageCount = phrDataParser.PackageTypes.Count;

			// The Bdt sort order is also used for the BdtTM export; only the output stream
			// differs.
			foreach (int id in XdtPackageSorter.SortedI(phrDataParser.PackageTypes, OutputType.Bdt))
			{
				_CurrentPackageNumber++;

				PackageData data = phrDataParser.GetDataPackage(id);

				//Sort the core package fields, to get a new valid bdt package
				XdtPackageSorter.SortBdtPackageFields(data);

				//Hand it over to the writer engine
				bdtOutput.WritePackage(data);
			}

			bdtOutput.Finish();
		}

		public void ExportDataAdt(AbstractExportDataParser parser, string fileName, Encoding destEncoding)
		{
			_Parser = parser;

			//Collect the data to export
			parser.ParseData();

			ICollection<string> colFileNames = new List<string>(1);
			colFileNames.Add(fileName);

			//Init the package output
			AbstractPackageOutput output = AbstractPackageOutput.NewInstance(OutputType.Adt, colFileNames, destEncoding, parser.SurgeryInfo);
			// Despite its name, this counts the non-null packages that are written.
			int empty = 0;
			foreach (int id in XdtPackageSorter.SortedI(parser.PackageTypes, OutputType.Adt))
			{
				PackageData data = parser.GetDataPackage(id);

				// A null package is skipped, so the total only counts packages that were actually
				// written.
				if (data != null)
				{
					empty++;
					_CurrentPackageNumber++;

					//Sort the core package fields, to get a new valid adt package
					XdtPackageSorter.SortAdtPackageFields(data);

					//Hand it over to the writer engine
					output.WritePackage(data);
				}
			}

			// The total is only known after the loop, so during the loop the progress fraction can
			// go above 1 (for example 3 written against the initial 1).
			_PackageCount = empty;

			output.Finish();
		}

		public void ExportDataGdt(AbstractExportDataParser parser, string fileName, Encoding destEncoding)
		{
			_Parser = parser;

			//Collect the data to export
			parser.ParseData();

			ICollection<string> colFileNames = new List<string>(1);
			colFileNames.Add(fileName);

			//Init the package output
			AbstractPackageOutput output = AbstractPackageOutput.NewInstance(OutputType.Gdt, colFileNames, destEncoding, parser.SurgeryInfo);

			_PackageCount = parser.PackageTypes.Count;

			foreach (int id in XdtPackageSorter.SortedI(parser.PackageTypes, OutputType.Gdt))
			{
				_CurrentPackageNumber++;

				//Hand it over to the writer engine
				output.WritePackage(parser.GetDataPackage(id));
			}

			output.Finish();
		}

		public double ProgressInfo
		{
			get
			{
				if (_Parser == null)
				{
					return 0;
				}
				// The average of parse progress and write progress; for example, parsing done
				// (1.0) and 2 of 4 packages written gives 0.5 * (1.0 + 0.5) = 0.75.
				return 0.5 * (_Parser.ProgressInfo + (_PackageCount == 0 ? 1.0 : _CurrentPackageNumber / _PackageCount));
			}
		}

		public System.Exception ExceptionOccurred
		{
			get { return null; }
		}

		public void Cancel()
		{
			// Nothing er...
		}
	}
}
