/*
 * Contract for checking a text's format, together with a hint on the expected format.
 */
using System.ServiceModel;

namespace Dorrezo.Evlerio.Beo.Leistungsvergabe
{   
    public interface IFormatVerifier
    {
        string VerifierHint { get; }

        bool VerifyTextFormat(string text);
    }
}
