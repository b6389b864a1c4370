/*
 * Target that takes a parsed CDA document and returns an untyped result, carrying an external
 * mapping and base document info as settable properties.
 */
using Dorrezo.Common.Cda;
using Dorrezo.Common.Mapping;
using Dorrezo.Communication.Data;

namespace Dorrezo.Communication.Exchange
{
	public interface ICdaForwardDestination
	{
		ExternalMapping ExternalMapping { get; set; }
		DocumentInfo BaseDocumentInfo { get; set; }
		object Process(SimpleCdaDocument doc);
	}
}
