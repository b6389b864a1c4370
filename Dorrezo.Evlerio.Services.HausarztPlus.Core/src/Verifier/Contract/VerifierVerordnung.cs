/*
 * Holds a Verordnung's articles. The constructor starts Medikamente as an empty list, and
 * hasArticles is a separate flag that is not derived from that list.
 */
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract
{
    public class VerifierVerordnung
    {
        public VerifierVerordnung()
        {
            _articles = new List<VerifierArtikel>();
        }

        public bool hasArticles { get; set; }

        private List<VerifierArtikel> _articles = null;

        public List<VerifierArtikel> Medikamente
        {
            get { return _articles; }
            set {_articles = value;}
        }
    }
}
