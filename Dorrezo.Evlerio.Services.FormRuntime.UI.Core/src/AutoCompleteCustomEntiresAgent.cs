/*
 * Reads and removes the custom auto-complete entries of one form template through an
 * IAutoCompleteEntriesClient obtained from ServiceManager. Assigning FormKey builds the request
 * from the key's UniqueName and ValidFrom. GetEntries sends that request, converts the returned
 * DTOs and indexes them by element id. RemoveEntries serializes the removals into XML tagged with
 * the same key. FormKey must be set before either call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using Dorrezo.Common;
using Dorrezo.Fxr;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Fxr.Elements;
using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Services.FormRuntime.Entity.Contract.AutoComplete;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Core
{
   public class AutoCompleteCustomEntiresAgent : ServiceAgent, IAutoCompleteCustomEntriesService
   {
      private FormResolutionKey _FormResolutionKey;
      private AutoCompleteEntriesRequest _Request;
	  
      public FormResolutionKey FormKey
      {
         get => _FormResolutionKey;
	     // Keeps _Request in step with the key. The request holds the UniqueName and ValidFrom
	     // read at assignment, and assigning null clears it.
	     set
	     {
		     _FormResolutionKey = value;
		     if (value != null)
		     {
			     _Request = new AutoCompleteEntriesRequest
			     {
				     ValidFrom = _FormResolutionKey.ValidFrom,
				     UniqueName = _FormResolutionKey.UniqueName
			     };
		     }
		     else
		     {
			     _Request = null;
		     }
	     }
      }

      public Dictionary<string,AutoCompleteEntries> GetEntries()
      {
         Guard.ArgumentNotNull(FormKey, "FormKey");

         AutoCompleteEntries[] autoCompleteEntries;

         // A new client is resolved for each call and disposed by the using block once the
         // response has been read.
         using (var client = ServiceManager.GetService<IAutoCompleteEntriesClient>())
         {
            var response = client.GetAllEntries(_Request);

			// The response status is checked before its entries are touched, so a failed request
			// never reaches the conversion.
			ThrowOnFailedBackendRequest(response);
			autoCompleteEntries = ConvertToAutoCompleteEntries(response.AutoCompleteEntries);
         } 

         return CreateDictionaryForAutoCompleteEntriesArray(autoCompleteEntries);
      }
      /// <summary>
      /// A null or empty array yields an empty dictionary. Two entries with the same ElementId make
      /// Dictionary.Add throw an ArgumentException.
      /// </summary>
      private Dictionary<string, AutoCompleteEntries> CreateDictionaryForAutoCompleteEntriesArray(AutoCompleteEntries[] entries)
      {
         var entriesToElementId = new Dictionary<string, AutoCompleteEntries>();

         if (entries == null || entries.Length == 0)
         {
            return entriesToElementId;
         }

         Array.ForEach(entries, entry => { entriesToElementId.Add(entry.ElementId, entry); });

         return entriesToElementId;
      }

      /// <summary>
      /// Keys are element ids and each list holds the entry texts to remove for that field. The
      /// server call returns nothing that is checked here.
      /// </summary>
      public void RemoveEntries(Dictionary<string, List<string>> removingEntiries)
      {
         Guard.ArgumentNotNull(removingEntiries, nameof(removingEntiries));
         Guard.ArgumentNotNull(FormKey, "FormKey");
         string xmlData = SerializeRemovingData(removingEntiries);

         using (var client = ServiceManager.GetService<IAutoCompleteEntriesClient>())
         {
            client.RemoveEntries(xmlData);
         }
      }

      public AutoCompleteEntriesRequest GetAutoCompleteEntriesRequest()
      {
         return _Request;
      }

      /// <summary>
      /// For { "City": ["A", "B"] } this produces RemovingData &gt; FormTemplate(UniqueName,
      /// ValidFrom as eight-digit yyyyMMdd) &gt; FormField Name="City" &gt; RemovingEntry A,
      /// RemovingEntry B. FormField elements nest inside FormTemplate because FormTemplate stays
      /// open until the loop ends.
      /// </summary>
      private string SerializeRemovingData(Dictionary<string, List<string>> removingEntries)
      {
         TextWriter stringWriter = new StringWriter();

         using (XmlWriter xmlTree = new XmlTextWriter(stringWriter))
         {
            xmlTree.WriteStartElement("RemovingData");
            xmlTree.WriteStartElement("FormTemplate");
            xmlTree.WriteAttributeString("UniqueName", FormKey.UniqueName);
            xmlTree.WriteAttributeString("ValidFrom", FormKey.ValidFrom.ToString("yyyyMMdd"));

            foreach (var elementId in removingEntries.Keys)
            {
               xmlTree.WriteStartElement("FormField");
               xmlTree.WriteAttributeString("Name", elementId);
               removingEntries[elementId].ForEach(removingEntry =>
               {
                  xmlTree.WriteStartElement("RemovingEntry");
                  xmlTree.WriteValue(removingEntry);
                  xmlTree.WriteEndElement();
               });
               xmlTree.WriteEndElement();
            }

            // The first call closes FormTemplate and the second closes RemovingData.
            xmlTree.WriteEndElement();
            xmlTree.WriteEndElement();
            // Closing flushes everything into the StringWriter, so the ToString call below returns
            // the complete document.
            xmlTree.Close();
         }

         return stringWriter.ToString();
      }

      /// <summary>
      /// Always returns an array, empty for null or empty input, so callers never receive null.
      /// </summary>
      private static AutoCompleteEntries[] ConvertToAutoCompleteEntries(AutoCompleteEntriesDto[] autoCompleteEntriesDtos)
      {
         var autoCompleteEntries = new List<AutoCompleteEntries>();
         if (autoCompleteEntriesDtos == null || autoCompleteEntriesDtos.Length == 0)
         {
            return autoCompleteEntries.ToArray();
         }

         Array.ForEach(autoCompleteEntriesDtos, entry => { autoCompleteEntries.Add(ConvertToAutoCompleteEntries(entry)); });
         return autoCompleteEntries.ToArray();
      }

      private static AutoCompleteEntries ConvertToAutoCompleteEntries(AutoCompleteEntriesDto entry)
      {
         return new AutoCompleteEntries
         {
            ElementId = entry.ElementId,
            CustomEntries = entry.CustomEntries
         };
      }

   }
}
