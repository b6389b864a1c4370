/*
 * Wraps an ICodeReader so that it is asked for script method definitions once, with the same
 * result returned on later calls.
 */
using System.Collections.Generic;
using System.Xml.XPath;


namespace Dorrezo.Fxr.Extensibility.Scripting
{
    /// <summary>
    /// Provides caching of script elements
    /// </summary>
    public class CachingCodeReader : ICodeReader
    {
        private readonly ICodeReader _Reader;
        private IEnumerable<IScriptMethodDefinition> _CachedResult;

        public CachingCodeReader(ICodeReader reader)
        {
            _Reader = reader;
        }

        public CachingCodeReader(IXPathNavigable rawXml)
            : this(new CodeReader(rawXml))
        {
        }

        public IEnumerable<IScriptMethodDefinition> Read()
        {
            // A null result is not cached, so the inner reader is asked again on the next call.
            if (_CachedResult == null)
            {
                _CachedResult = _Reader.Read();
            }
            return _CachedResult;
        }

    }
}
