/*
 * Builds one package data request per cost center, seeded with that cost center's most frequently
 * used package codes, and renders a comparison of old and new package data as XHTML embedded in an
 * XML string. CreateHTMLForPackageLists walks the old packages of each cost center ID and pairs
 * each one with a new package by case-insensitive PCN. Each pair goes to
 * ComparePackagesAndAddToHTMLIfNecessary, which runs a typed compare helper for each property. The
 * helpers share a ref flag, so a package's header cell is written once, just before its first
 * changed-property row.
 */
namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Core
{
    using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Xml;

    /// <summary>
    /// The class holds no fields, so its methods share no state beyond what is passed between them.
    /// </summary>
    public class PackageComparisonWorker
    {
        #region initialize package data request

        /// <summary>
        /// builds a package data request with the most frequent packages for each costcenter of the organisation
        /// </summary>
        /// <returns>a list of package data requests, one per costcenter</returns>
        internal List<PackageDataRequest> InitializePackagedata()
        {
            // The list gets one entry per cost center, in the order CostCenters enumerates them.
            List<PackageDataRequest> updateRequests = new List<PackageDataRequest>();

            // Only the cost centers of the first organisation are read, so any further
            // organisations get no requests.
            foreach (var cc in Dorrezo.Evlerio.Security.World.Instance.Organisations[0].CostCenters)
            {
                PackageDataRequest pdr = getPDRForCostCenter(cc);

                // A new StatisticsService is created for every cost center in the loop.
                StatisticsService stats = new StatisticsService();
                var mfnageske = stats.GetTopMostFrequentPackages(cc.ID, 0, 10000);
                // A null result or an empty Items array leaves the request without PCNs, but the
                // request is still added below.
                if (mfnageske != null && mfnageske.Items.Length > 0)
                {
                    foreach (var ageske in mfnageske.Items)
                    {
                        // Entries with an empty PCN are skipped. The Contains check keeps a PCN
                        // that shows up twice in the statistics from being added twice.
                        if (!String.IsNullOrEmpty(ageske.PCN))
                        {
                            if (!pdr.Pcns.Contains(ageske.PCN))
                            {
                                pdr.AddPcn(ageske.PCN);
                            }
                        }
                    }
                }

                // Added even when no PCN was found, so the result count always equals the number
                // of cost centers.
                updateRequests.Add(pdr);
            }

            return updateRequests;
        }

        /// <summary>
        /// Sets only fixed search options and the cost center's ID and BSNR. PCNs are added
        /// afterwards by InitializePackagedata.
        /// </summary>
        private PackageDataRequest getPDRForCostCenter(Dorrezo.Evlerio.Security.CostCenterBase ccbase)
        {
            PackageDataRequest newPDR = new PackageDataRequest();
            newPDR.Filter.SearchType = SearchType.Doctor;
            newPDR.RebatesAllowed = true;
            newPDR.InclusiveHitByRecall = true;
            newPDR.RebatesBehaviour = default(RebatesBehaviour);
            newPDR.CostCenterId = ccbase.ID;
            newPDR.BSNR = ccbase.BSNR;
            return newPDR;
        }



        #endregion

        #region Upload result as possible email

        /// <summary>
        /// The dictionaries are keyed by cost center ID. Only keys in oldPackagesDict produce a
        /// CostCenter element, so a key found only in newPackagesDict is ignored. The result is a
        /// CostCenterList root with one full XHTML document per cost center.
        /// </summary>
        internal string CreateHTMLForPackageLists(Dictionary<long, List<PackageData>> oldPackagesDict, Dictionary<long, List<PackageData>> newPackagesDict)
        {
            using (var memoryStream = new System.IO.MemoryStream())
            {
                XmlWriterSettings writerSettings = new XmlWriterSettings();
                // Close is called on the writer before the stream's Length is read. With
                // CloseOutput false the MemoryStream stays open for that read.
                writerSettings.CloseOutput = false;
                writerSettings.Indent = true;
                // The returned string starts directly with the CostCenterList element, with no XML
                // declaration.
                writerSettings.OmitXmlDeclaration = true;
                writerSettings.Encoding = new UTF8Encoding(false);

                XmlWriter writer = XmlWriter.Create(memoryStream, writerSettings);

                writer.WriteStartElement("CostCenterList");

                foreach (var oldPacks in oldPackagesDict)
                {
                    var olds = oldPacks.Value;
                    // If newPackagesDict is null or lacks this key, an empty list is used. No new
                    // package then matches, so every old package is skipped and the placeholder
                    // row is written.
                    var news = newPackagesDict != null && newPackagesDict.ContainsKey(oldPacks.Key) ? newPackagesDict[oldPacks.Key] : new List<PackageData>();
                    #region CostCenter Object find

                    writer.WriteStartElement("CostCenter");
                    writer.WriteAttributeString("CCID", oldPacks.Key.ToString());
                    // The cost center found here supplies the heading text written under the h2
                    // below.
                    var cc = Dorrezo.Evlerio.Security.CostCenter.FindByID(oldPacks.Key);

                    #endregion

                    #region xhtml header

                    // The html element is nested inside CostCenter and carries the XHTML
                    // namespace, so every cost center gets its own complete page.
                    writer.WriteStartElement("html", "http://www.w3.org/1999/xhtml");
                    writer.WriteStartElement("head");
                    writer.WriteStartElement("meta");
                    writer.WriteAttributeString("http-equiv", "X-UA-Compatible");
                    writer.WriteAttributeString("content", "IE=Edge");
                    writer.WriteEndElement();

                    writer.WriteStartElement("meta");
                    writer.WriteAttributeString("http-equiv", "content-type");
                    writer.WriteAttributeString("content", "text/html; charset=utf-8");
                    writer.WriteEndElement();

                    writer.WriteElementString("title", "Geänderte Nedikamente der Hausliste");

                    writer.WriteEndElement();

                    #endregion

                    #region xhtml body

                    writer.WriteStartElement("body");
                    writer.WriteAttributeString("style", "font-family:sans-serif");

                    writer.WriteStartElement("h1");
                    writer.WriteAttributeString("style", "color:green");
                    writer.WriteString("Update erfolgreich beendet.");
                    writer.WriteEndElement();

                    writer.WriteElementString("h2", "Durch das Update der Medikamentendatenbank geänderte Medikamente in der Hausliste:");
                    writer.WriteElementString("h3", "Mandant: " + cc.ToDetailedString());


                    writer.WriteStartElement("table");
                    writer.WriteAttributeString("style", "border:1px solid;margin:2em;");
                    writer.WriteStartElement("thead");
                    writer.WriteAttributeString("style", "font-size:1.2em;background-color:lightgrey;");
                    writer.WriteStartElement("tr");
                    writer.WriteElementString("th", "Geändertes Element");
                    writer.WriteElementString("th", "Altes Medikament");
                    writer.WriteElementString("th", "Neues Medikament");
                    writer.WriteEndElement(); //tr
                    writer.WriteEndElement(); //thead
                    writer.WriteStartElement("tbody");

                    // Stays false when no matched package has a differing property, which triggers
                    // the placeholder cell after the loop.
                    bool changesFound = false;
                    foreach (var oldPack in olds)
                    {
                        var pzn = oldPack.PCN;
                        // An old package without a PCN has nothing to match on, so it is left out
                        // of the table.
                        if (String.IsNullOrEmpty(pzn))
                        {
                            continue;
                        }
                        // PCNs are matched ignoring case, and Find returns the first match. Old
                        // packages with no counterpart in the new list produce no row.
                        var newPack = news.Find(np => String.Compare(np.PCN, pzn, true) == 0);
                        if (newPack != null)
                        { //package has not been removed and new package found. Write package differences to html, if necessary
                            // Rows for this package are written straight into the open tbody by
                            // the comparison helpers.
                            bool couldHaveChanges = ComparePackagesAndAddToHTMLIfNecessary(oldPack, newPack, writer);
                            if (couldHaveChanges)
                            {
                                changesFound = true;
                            }
                        }
                    }

                    if (!changesFound)
                    {
                        // The placeholder spans all three columns of the table header.
                        writer.WriteStartElement("th");
                        writer.WriteAttributeString("colspan", "3");
                        writer.WriteString("(Keine Unterschiede in der Hausapotheke)");
                        writer.WriteEndElement();
                    }

                    writer.WriteEndElement();//tbody
                    writer.WriteEndElement();//table

                    writer.WriteEndElement();//body
                    writer.WriteEndElement();//html

                    #endregion
                    // Closes the CostCenter element opened before the html element.
                    writer.WriteEndElement();
                }

                writer.WriteEndElement(); //costCenterList
                // Flushing before Close makes sure all buffered output is in the stream before its
                // length is read.
                writer.Flush();
                writer.Close();

                memoryStream.Position = 0;
                var encoding = new UTF8Encoding(false);
                // GetBuffer returns the whole internal array, which can be longer than the written
                // data, so only the first Length bytes are decoded. UTF8Encoding(false) matches
                // the writer's encoding and adds no byte order mark to the string.
                var resultString = encoding.GetString(memoryStream.GetBuffer(), 0, (int)memoryStream.Length);
                
                memoryStream.Close();

                return resultString;
            }
        }

        /// <summary>
        /// Runs seventeen property comparisons, in a fixed order that sets the row order in the
        /// table. It returns true if any property differs. If either package is null, nothing is
        /// written and false is returned.
        /// </summary>
        private bool ComparePackagesAndAddToHTMLIfNecessary(PackageData oldPack, PackageData newPack, XmlWriter htmlWriter)
        {
            bool changesFound = false;
            if (oldPack != null && newPack != null)
            {
                // Shared by reference with every helper below, so only the first changed property
                // writes the package header.
                var tH_AlreadyWritten = false;
                // The header text takes the form "Name [PCN]" and uses the new package's name, so
                // a renamed package is shown under its new name.
                var PackageString = newPack.Name + " [" + newPack.PCN + "]";

                if (ComparePackagePropertyString("Handelsname", oldPack.Name, newPack.Name, htmlWriter, ref tH_AlreadyWritten, PackageString))
                {
                    changesFound = true;
                }
                if (ComparePackagePropertyString("Wirkstoffe", oldPack.ActiveIngredients, newPack.ActiveIngredients, htmlWriter, ref tH_AlreadyWritten, PackageString))
                {
                    changesFound = true;
                }
                if (ComparePackagePropertyString("Wirkstärke", oldPack.AgentAmountString, newPack.AgentAmountString, htmlWriter, ref tH_AlreadyWritten, PackageString))
                {
                    changesFound = true;
                }
                // Zuzahlungsbetrag, Festbetrag and AVP are passed as cents, so the helper shows
                // them in euros.
                if (ComparePackagePropertyInt("Zuzahlungsbetrag", oldPack.AdditionalPayment, newPack.AdditionalPayment, htmlWriter, ref tH_AlreadyWritten, PackageString, true))
                {
                    changesFound = true;
                }
                if (ComparePackagePropertyString("ATC(s)", oldPack.AllATCCodesAndNames, newPack.AllATCCodesAndNames, htmlWriter, ref tH_AlreadyWritten, PackageString))
                {
                    changesFound = true;
                }
                if (ComparePackagePropertyString("Hersteller", oldPack.CompanyName, newPack.CompanyName, htmlWriter, ref tH_AlreadyWritten, PackageString))
                {
                    changesFound = true;
                }
                if (ComparePackagePropertyString("Darreichungsform", oldPack.DaFo, newPack.DaFo, htmlWriter, ref tH_AlreadyWritten, PackageString))
                {
                    changesFound = true;
                }
                if (ComparePackagePropertyInt("Festbetrag", oldPack.FixedPrice, newPack.FixedPrice, htmlWriter, ref tH_AlreadyWritten, PackageString, true))
                {
                    changesFound = true;
                }
                if (ComparePackagePropertyBool("Apothekenpflicht", oldPack.PharmacyRequired, newPack.PharmacyRequired, htmlWriter, ref tH_AlreadyWritten, PackageString))
                {
                    changesFound = true;
                }
                if (ComparePackagePropertyBool("Verschreibungspflicht", oldPack.RecipeRequired, newPack.RecipeRequired, htmlWriter, ref tH_AlreadyWritten, PackageString))
                {
                    changesFound = true;
                }
                if (ComparePackagePropertyBool("Betäubungsmittel", oldPack.IsBTM, newPack.IsBTM, htmlWriter, ref tH_AlreadyWritten, PackageString))
                {
                    changesFound = true;
                }
                if (ComparePackagePropertyBool("teratogen", oldPack.TRecipe, newPack.TRecipe, htmlWriter, ref tH_AlreadyWritten, PackageString))
                {
                    changesFound = true;
                }
                if (ComparePackagePropertyBool("Dokumentationspflicht nach Transfusionsgesetz", oldPack.TransfusionLaw, newPack.TransfusionLaw, htmlWriter, ref tH_AlreadyWritten, PackageString))
                {
                    changesFound = true;
                }
                if (ComparePackagePropertyBool("Import/Reimport", oldPack.IsReImport, newPack.IsReImport, htmlWriter, ref tH_AlreadyWritten, PackageString))
                {
                    changesFound = true;
                }
                if (ComparePackagePropertyString("Packungsgröße", oldPack.Size, newPack.Size, htmlWriter, ref tH_AlreadyWritten, PackageString))
                {
                    changesFound = true;
                }
                if (ComparePackagePropertyInt("AVP", oldPack.Price, newPack.Price, htmlWriter, ref tH_AlreadyWritten, PackageString, true))
                {
                    changesFound = true;
                }
                if (ComparePackagePropertyString("Artikelstatus", oldPack.SaleStatus, newPack.SaleStatus, htmlWriter, ref tH_AlreadyWritten, PackageString))
                {
                    changesFound = true;
                }
            }
            return changesFound;
        }

        /// <summary>
        /// Compares ignoring case, so values differing only in case, such as "abc" and "ABC", write
        /// no row. Under String.Compare two nulls count as equal, while a null against a non-null
        /// value counts as a change.
        /// </summary>
        private bool ComparePackagePropertyString(string PropertyName, string oldProperty, string newProperty, XmlWriter htmlWriter, ref bool tH_AlreadyWritten, string PackageString)
        {
            if (String.Compare(oldProperty, newProperty, true) != 0)
            {
                // The flag goes to WriteTHIfnecessarry by value, so storing its return value here
                // is what updates the caller's ref flag.
                tH_AlreadyWritten = WriteTHIfnecessarry(tH_AlreadyWritten, htmlWriter, PackageString);

                // Each changed property becomes one three-cell row: property name, old value, new
                // value.
                htmlWriter.WriteStartElement("tr");
                htmlWriter.WriteStartElement("td");
                htmlWriter.WriteAttributeString("style", "border-right:1px solid;");

                htmlWriter.WriteString(PropertyName);
                htmlWriter.WriteEndElement();
                htmlWriter.WriteStartElement("td");
                htmlWriter.WriteAttributeString("style", "border-right:1px solid;");

                htmlWriter.WriteString(oldProperty);
                htmlWriter.WriteEndElement();
                htmlWriter.WriteElementString("td", newProperty);
                htmlWriter.WriteEndElement();
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// When isPriceInCent is true, each value is divided by 100 as a float and " €" is
        /// appended. For example 1250 becomes 12.5 and 1200 becomes 12, formatted with the current
        /// culture, so a German culture shows "12,5 €".
        /// </summary>
        private bool ComparePackagePropertyInt(string PropertyName, int oldProperty, int newProperty, XmlWriter htmlWriter, ref bool tH_AlreadyWritten, string PackageString, bool isPriceInCent)
        {
            if (oldProperty != newProperty)
            {
                // Same flag update as in the string helper. It must run before the row so the
                // header precedes it.
                tH_AlreadyWritten = WriteTHIfnecessarry(tH_AlreadyWritten, htmlWriter, PackageString);

                htmlWriter.WriteStartElement("tr");
                htmlWriter.WriteStartElement("td");
                htmlWriter.WriteAttributeString("style", "border-right:1px solid;");

                htmlWriter.WriteString(PropertyName);
                htmlWriter.WriteEndElement();

                if (isPriceInCent)
                {
                    var oldPropertyWriteable = (((float)oldProperty) / 100f).ToString() + " €";
                    var newPropertyWriteable = (((float)newProperty) / 100f).ToString() + " €";

                    htmlWriter.WriteStartElement("td");
                    htmlWriter.WriteAttributeString("style", "border-right:1px solid;");

                    htmlWriter.WriteString(oldPropertyWriteable);
                    htmlWriter.WriteEndElement();
                    htmlWriter.WriteElementString("td", newPropertyWriteable);
                }
                else
                {
                    // Without the cent flag, the raw integers are written unchanged.
                    htmlWriter.WriteStartElement("td");
                    htmlWriter.WriteAttributeString("style", "border-right:1px solid;");

                    htmlWriter.WriteString(oldProperty.ToString());
                    htmlWriter.WriteEndElement();
                    htmlWriter.WriteElementString("td", newProperty.ToString());
                }

                htmlWriter.WriteEndElement();
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Old and new boolean values are shown as "Ja" or "Nein".
        /// </summary>
        private bool ComparePackagePropertyBool(string PropertyName, bool oldProperty, bool newProperty, XmlWriter htmlWriter, ref bool tH_AlreadyWritten, string PackageString)
        {
            if (oldProperty != newProperty)
            {
                tH_AlreadyWritten = WriteTHIfnecessarry(tH_AlreadyWritten, htmlWriter, PackageString);

                htmlWriter.WriteStartElement("tr");
                htmlWriter.WriteStartElement("td");
                htmlWriter.WriteAttributeString("style", "border-right:1px solid;");

                htmlWriter.WriteString(PropertyName);
                htmlWriter.WriteEndElement();
                htmlWriter.WriteStartElement("td");
                htmlWriter.WriteAttributeString("style", "border-right:1px solid;");

                htmlWriter.WriteString(oldProperty ? "Ja" : "Nein");
                htmlWriter.WriteEndElement();
                htmlWriter.WriteElementString("td", newProperty ? "Ja" : "Nein");
                htmlWriter.WriteEndElement();
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Writes the package header cell spanning three columns, but only when the flag is false.
        /// It returns true in both cases. The assignment inside only changes the local copy, so
        /// callers must store the return value.
        /// </summary>
        private bool WriteTHIfnecessarry(bool tH_AlreadyWritten, XmlWriter htmlWriter, string PackageString)
        {
            if (!tH_AlreadyWritten)
            {
                htmlWriter.WriteStartElement("th");
                htmlWriter.WriteAttributeString("colspan", "3");
                // The dotted top border visually separates one package's block of rows from the
                // one before.
                htmlWriter.WriteAttributeString("style", "border-top:1px dotted;");

                htmlWriter.WriteString(PackageString);
                htmlWriter.WriteEndElement();
                tH_AlreadyWritten = true;
            }
            return tH_AlreadyWritten;
        }


        #endregion



    }
}
