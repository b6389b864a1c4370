/*
 * Import error record that pairs a message with an integer type code.
 */
namespace Dorrezo.Evlerio.Services.Import.Contract
{
	public class ImportError
	{
		public string ErrorMessage { get; set; }

		public int ErrorType { get; set; }

		/// <summary>
		/// XmlSerializer needs a public parameterless constructor to rebuild this type.
		/// </summary>
		public ImportError()
		{

		}

		public ImportError( string message, int type )
		{
			ErrorMessage = message;

			ErrorType = type;
		}
	}
}
