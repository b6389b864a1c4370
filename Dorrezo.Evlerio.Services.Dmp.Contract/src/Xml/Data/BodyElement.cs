using System.Collections.Generic;

namespace Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Data
{
    /// <summary>
    /// The body of a documentation: its paragraphs in the order they are added.
    /// </summary>
    public class BodyElement
    {
        private readonly List<SciphoxParagraphElement> _Paragraphs = new List<SciphoxParagraphElement>();

        public List<SciphoxParagraphElement> Paragraphs
        {
            get { return _Paragraphs; }
        }

        public void AddParagraphElement(SciphoxParagraphElement paragraph)
        {
            _Paragraphs.Add(paragraph);
        }
    }
}
