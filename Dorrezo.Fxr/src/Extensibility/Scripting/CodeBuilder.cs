/*
 * Produces the class source text for the scripts: the reader supplies the method definitions and
 * the formatter, CodeFormatter by default, wraps them.
 */
namespace Dorrezo.Fxr.Extensibility.Scripting
{
    /// <summary>
    /// Provides translation to JavaScript
    /// </summary>
    public class CodeBuilder : ICodeBuilder
    {
        private readonly ICodeFormatter _Formatter;
        private readonly ICodeReader _Reader;

        public CodeBuilder(ICodeReader codeReader, ICodeFormatter formatter)
        {
            _Reader = codeReader;
            _Formatter = formatter;
        }

        public CodeBuilder(ICodeReader codeReader)
            : this(codeReader, new CodeFormatter())
        {
        }

        public string CreateClassDefinition()
        {
            // Read runs on every call; passing a CachingCodeReader avoids rereading.
            return _Reader.Read().FormatWith(_Formatter);
        }
    }
}
