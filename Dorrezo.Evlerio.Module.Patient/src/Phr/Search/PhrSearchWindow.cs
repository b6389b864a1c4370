using System;
using System.Collections.Generic;
using System.ComponentModel;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Patient.Phr.Search
{
    /// <summary>
    /// The search window of the patient record (Karteikartensuche): one text search over the
    /// record's entries. An accepted hit selects the entry in the record Phr and marks the words.
    /// </summary>
    [ToolboxItem(false)]
    public class PhrSearchWindow : SearchWindow
    {
        public PhrSearchWindow()
        {
            this.SearchResultAccepted += PhrSearchWindow_SearchResultAccepted;
        }

        /// <summary>The record searched (the view sets it when the window opens).</summary>
        public UcPatientRecord Phr { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.AddSearchChildWindow("simpleSearch", "Karteikartensuche", typeof(PhrSearchChildWindow));
            this.DefaultChildWindow = "simpleSearch";
        }

        private void PhrSearchWindow_SearchResultAccepted(object sender, SearchResultAcceptedEventArgs e)
        {
            PhrSearchResult result = e != null ? e.ResultTag as PhrSearchResult : null;
            if (result != null && Phr != null)
                Phr.SelectEntryText(result.EntryId, result.Words);
        }
    }

    /// <summary>A hit of the record search: the entry and the words searched for.</summary>
    internal class PhrSearchResult
    {
        public PhrSearchResult(long entryId, List<string> words)
        {
            EntryId = entryId;
            Words = words;
        }

        public long EntryId { get; private set; }

        public List<string> Words { get; private set; }
    }

    /// <summary>The record search's tab: the text input over the list of hits.</summary>
    [ToolboxItem(false)]
    public class PhrSearchChildWindow : SearchChildWindow
    {
        public PhrSearchChildWindow()
        {
            this.SearchInputControlType = typeof(PhrSearchInputControl);
            this.SearchResultsControlType = typeof(PhrSearchResultsControl);
        }
    }

    /// <summary>The record search's input: the plain text search.</summary>
    [ToolboxItem(false)]
    public class PhrSearchInputControl : SearchInputControl
    {
        public PhrSearchInputControl()
        {
            this.AddSearchInput("simpleSearch", "Suche", typeof(SearchSimpleInputControl));
        }
    }
}
