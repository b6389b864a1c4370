/*
 * Asks on which prescription form a package should be written: KV, green or private.
 * IPackageDataLookup.Load or LoadPackage sets the package name, builds the German question text
 * and stores a preselected form; for AMR exceptions it also builds an HTML panel of notes. OnLoad
 * then formats the name into the label and focuses the matching button. A click on any of the
 * three buttons records the chosen type and closes the dialog with OK, and the presenter-facing
 * Show reports true only in that case.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using Dorrezo.Evlerio.Client.Services.Medication;
using Dorrezo.Evlerio.Module.Medication.Presenter;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Module.Medication.View
{
    /// <summary>
    /// Dialog presented to prompt the user to decide on the type of formular when doctor wants 
    /// to write a prescription for a package where the type of formular can be either kv formular 
    /// or private formular.
    /// </summary>
    public partial class PrescriptionFormularTypeChoiceDialog : Form, IPrescriptionFormularTypeChoiceView, IPrescriptionFormularTypeView, IPackageDataView, IPackageDataLookup, IClearableView, IDisposable
    {
        readonly PrescriptionFormularTypeChoicePresenter _Presenter;
        /// <summary>
        /// Set by the three load methods and turned into button focus in OnLoad.
        /// </summary>
        PrescriptionFormularType preselectedItem;

        public PrescriptionFormularTypeChoiceDialog()
        {
            this.InitializeComponent();
            this._Presenter = new PrescriptionFormularTypeChoicePresenter(this);
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string PackageName { get; set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PrescriptionFormularType SelectedPrescriptionFormularType { get; private set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The label text serves as a format string with the package name as placeholder 0.
            this.labelQuestion.Text = string.Format(this.labelQuestion.Text, this.PackageName);
            // IPackageDataLookup.Load and LoadPackage only store the preselection, so it is
            // applied to the buttons here. With None the default focus is kept.
            if (preselectedItem != PrescriptionFormularType.None)
            {
                switch (preselectedItem)
                {
                    // Btm has no button of its own and shares the private button.
                    case PrescriptionFormularType.Private:
                    case PrescriptionFormularType.Btm:
                        this.buttonPrivate.Select();
                        break;
                    case PrescriptionFormularType.Green:
                        this.buttonGreen.Select();
                        break;
                    default:
                        this.buttonKV.Select();
                        break;
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics graphics = e.Graphics;
            {
                // Draws the question icon 12 pixels from the top-left corner of the client area on
                // every repaint.
                graphics.DrawIcon(SystemIcons.Question, 0x0c, 0x0c);
            }
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it, so ShowDialog in Show returns OK and the
        /// type can then be read through GetSelected.
        /// </summary>
        private void Accept(PrescriptionFormularType type)
        {
            this.SelectedPrescriptionFormularType = type;
            this.DialogResult = DialogResult.OK;
        }

        private void ButtonGreen_Click(object sender, EventArgs e)
        {
            this.Accept(PrescriptionFormularType.Green);
        }

        private void ButtonKV_Click(object sender, EventArgs e)
        {
            this.Accept(PrescriptionFormularType.Kv);
        }

        private void ButtonPrivate_Click(object sender, EventArgs e)
        {
            // The private button always yields Private, never Btm,
            // even when that was the preselection.
            this.Accept(PrescriptionFormularType.Private);
        }

        void IPrescriptionFormularTypeView.Load(PrescriptionFormularType item)
        {
            // Unlike the lookup methods, this also focuses a button at once; OnLoad focuses the
            // same button again when the form loads.
            this.preselectedItem = item;
            switch (item)
            {
                case PrescriptionFormularType.Private:
                case PrescriptionFormularType.Btm:
                    this.buttonPrivate.Select();
                    break;
                case PrescriptionFormularType.Green:
                    this.buttonGreen.Select();
                    break;
                default:
                    this.buttonKV.Select();
                    break;
            }
        }

        PrescriptionFormularType IPrescriptionFormularTypeView.GetSelected()
        {
            // Holds its default value until one of the buttons has been clicked.
            return this.SelectedPrescriptionFormularType;
        }


        void IPackageDataLookup.Load(PackageData package)
        {
            Guard.ArgumentNotNull(package, "package");

            this.PackageName = package.Name;

            // A non-medicine product counts as OTC outright. A medicine product counts only when
            // it needs no prescription and has a product exception, AMR messages, the accessory
            // flag or the Mull flag.
            bool isOTC =
                !package.MedicineProduct ?
                true :
                package.MedicineProduct && !package.RecipeRequired && (package.HasMedicineProductException || package.HasAMRMessages || package.MedicalAccessory || package.Mull) ?
                true :
                false;
            // An Anlage III exclusion, norm size UN or an OTX product then withdraws OTC status.
            // For example, a non-prescription medicine product with MedicalAccessory set, a norm
            // size other than UN and no OTX flag stays OTC and preselects Kv.
            isOTC = isOTC && !package.HasAMRVerordnungsausschluss && package.NormSize != PackageNormsize.UN;
            isOTC = isOTC && !package.IsOTXProduct;

            SetText(package);

            // OTC packages preselect the KV button; all others preselect the private button.
            if (isOTC)
                preselectedItem = PrescriptionFormularType.Kv;
            else
                preselectedItem = PrescriptionFormularType.Private;
        }

        public void LoadPackage(PackageData package, bool ShowKVReceiptButton)
        {
            Guard.ArgumentNotNull(package, "package");
            PackageName = package.Name;
            // Here the caller's flag sets the preselection directly, instead of the catalog flags
            // used by the lookup Load.
            bool isOTC = ShowKVReceiptButton;
            SetText(package);

            if (isOTC)
                preselectedItem = PrescriptionFormularType.Kv;
            else
                preselectedItem = PrescriptionFormularType.Private;
        }

        private void SetText(PackageData package)
        {
            // Starts from the compact layout; only the AMR exception branch below shows the
            // browser and enlarges the dialog.
            this.wbAmr.Visible = false;
            this.Height = 160;
            // A prescription requirement wins over the lifestyle flags. Each text ends in a space
            // or hyphen because it is placed directly before prodType.
            string requierment = package.RecipeRequired ? "verschreibungspflichtige " : package.IsRecipeRequiredLifeStyle || package.IsRecipeRequiredLifeStyleWithExceptions ? "Lifestyle-" : "nicht verschreibungspflichtige ";
            string prodType = "Medikament";
            // Any of the three medicine-product flags switches the noun to Medizinprodukt.
            if (package.MedicineProduct || package.HasMedicineProductException || package.IsPrescriptionAllowedMedicineProduct)
            {
                prodType = "Medizinprodukt";
            }
            // Branches are tried in order: AMR messages, then lifestyle flags, then norm size UN,
            // then the plain question; only the first match sets the label.
            if (package.HasAMRMessages)
            {
                // An Anlage III exclusion takes precedence over an exception; without either, a
                // general AMR note is shown.
                if (package.HasAMRVerordnungsausschluss)
                    labelQuestion.Text = String.Format("Das " + prodType + " {0} ist nach Anlage III von der Verordnung auf ein Kassenrezept ausgeschlossen." + Environment.NewLine + "Auf welches Rezept möchten Sie es verordnen ?", PackageName);
                else if (package.HasAMRException)
                {
                    labelQuestion.Text = String.Format("Sie möchten das " + requierment + prodType + " {0} verordnen. Dieses unterliegt Verordnungseinschränkungen nach Anlage III." + Environment.NewLine + "Bitte überprüfen Sie die entsprechenden Hinweise." + Environment.NewLine + "Auf welches Rezept möchten Sie es verordnen ?", PackageName);
                    // Only this branch renders the individual notes, and the height grows from 160
                    // to 280 to make room for the browser.
                    this.GenerateAmrMessages(package);
                    this.wbAmr.Visible = true;
                    this.Height = 280;
                }
                else labelQuestion.Text = String.Format("Sie möchten das " + requierment + prodType + " {0} verordnen. Zu diesem " + prodType + " liegen AMR-Hinweise vor." + Environment.NewLine + "Bitte überprüfen Sie die entsprechenden Hinweise." + Environment.NewLine + "Auf welches Rezept möchten Sie es verordnen ?", PackageName);
            }
            else if (package.IsLifeStyle || package.IsRecipeRequiredLifeStyleWithExceptions
                     || package.IsPharmacyLifeStyle || package.IsRecipeRequiredLifeStyle)
            {
                labelQuestion.Text = String.Format("Sie möchten das Lifestyle-Medikament {0} verordnen." + Environment.NewLine + "Auf welches Rezept möchten Sie es verordnen ?", PackageName);
            }
            else if (package.NormSize == PackageNormsize.UN)
            {
                labelQuestion.Text = String.Format("Das " + prodType + " {0} hat keine therapiegerechte Packungsgröße und darf nicht zu Lasten der gesetzlichen Krankenversicherung abgegeben werden." + Environment.NewLine + "Auf welches Rezept möchten Sie es verordnen ?", PackageName);
            }
            else labelQuestion.Text = String.Format("Sie möchten das " + requierment + prodType + " {0} verordnen." + Environment.NewLine + "Auf welches Rezept möchten Sie es verordnen ?", PackageName);
            // Braces are doubled because OnLoad passes this text through string.Format again. A
            // name such as A{1} becomes A{{1}} here and comes out as A{1}; without this step a
            // lone brace would make that call throw a FormatException.
            labelQuestion.Text = labelQuestion.Text.Replace("{", "{{").Replace("}", "}}");
        }

        private void GenerateAmrMessages(PackageData package)
        {
            // Builds an XHTML page in memory and hands it to the browser control.
            MemoryStream stream = new MemoryStream();
            XmlWriter writer = XmlWriter.Create(stream);
            writer.WriteDocType("html", "-//W3C//DTD XHTML 1.0 Strict//EN", "http://www.w3.org/TR/xhtml1/DTD/xhtml1-strict.dtd", null);
            writer.WriteStartElement("html", "http://www.w3.org/1999/xhtml");
            writer.WriteStartElement("head");
            writer.WriteStartElement("meta");
            writer.WriteAttributeString("http-equiv", "content-type");
            writer.WriteAttributeString("content", "text/html; charset=iso-8859-1");
            writer.WriteEndElement(); // meta
            writer.WriteElementString("title", "Medicationflags");
            writer.WriteEndElement(); // head
            writer.WriteStartElement("body");

            // The page background uses the system control colour, so the panel matches the dialog
            // around it.
            writer.WriteAttributeString("style", "background-color:" + ColorTranslator.ToHtml(SystemColors.Control) + "; font: 8.25pt 'Microsoft Sans Serif',sans-serif");

            if (package != null)
            {
                if (package.HasAMRMessages)
                {
                    writer.WriteStartElement("dl");
                    SortedList<Int32, AMRMessage> sortedAMRMessages = new SortedList<Int32, AMRMessage>();
                    // Only regulation type codes 1, 3 and 5 are listed; messages with any other
                    // code are dropped.
                    foreach (AMRMessage amrMessage in package.AMRMessages.FindAll(p => p.RegulationTypeCode == "1" || p.RegulationTypeCode == "3" || p.RegulationTypeCode == "5"))
                    {
                        Int32 sortOrder = amrMessage.SortOrder;
                        // A SortOrder already taken moves to the next free key, so no message is
                        // lost. Orders 2, 2, 3 become keys 2, 3 and 4, keeping list order among
                        // ties.
                        while (sortedAMRMessages.ContainsKey(sortOrder))
                            sortOrder++;
                        sortedAMRMessages.Add(sortOrder, amrMessage); // sort by sortorder
                    }
                    StringBuilder htmlString = new StringBuilder();
                    foreach (AMRMessage amrMessage in sortedAMRMessages.Values)
                    {
                        htmlString.Append("<b>");
                        // Codes 1 and 5 use the message title when it is non-empty and a fixed
                        // heading otherwise; code 3 picks exclusion or restriction wording from
                        // the package flag.
                        switch (amrMessage.RegulationTypeCode)
                        {
                            // Verordnungshinweise
                            case "1":
                                htmlString.Append(amrMessage.Title != null && amrMessage.Title.Length > 0 ? amrMessage.Title + ":" : "Verordnungshinweise nach Anlage I und II:");
                                break;
                            // Verordnungseinschraenkungen
                            case "3":
                                htmlString.Append(package.HasAMRVerordnungsausschluss ? "Verordnungsausschlüsse nach Anlage III:" : "Verordnungseinschränkungen nach Anlage III:");
                                break;
                            // Hinweise auf die Verordnungsfaehigkeit
                            case "5":
                                htmlString.Append(amrMessage.Title != null && amrMessage.Title.Length > 0 ? amrMessage.Title : "Hinweise auf die Verordnungsfähigkeit nach Anlage V:");
                                break;
                        }
                        htmlString.Append("</b><br />");
                        htmlString.Append(amrMessage.Text);
                        // DateTime.MinValue marks a message without a time limit; any later date
                        // is appended as day.month.year.
                        if (amrMessage.Limitation > DateTime.MinValue)
                        {
                            htmlString.Append("<br />");
                            htmlString.Append("Verordnungsfähigkeit befristet bis ");
                            htmlString.Append(amrMessage.Limitation.ToString("dd.MM.yyyy"));
                        }
                        htmlString.Append("<br />");
                    }
                    writer.WriteStartElement("dt");
                    // The collected markup goes in unescaped inside one dt element, so message
                    // texts are inserted as HTML.
                    writer.WriteRaw(htmlString.ToString());
                    writer.WriteEndElement(); // dt
                }
                writer.WriteEndElement(); // dl
            }
            writer.WriteEndElement(); // body
            writer.WriteEndElement(); // html

            writer.WriteEndDocument();
            writer.Flush();
            writer.Close();

            // Rewinds the stream so the browser reads the page from its start.
            stream.Position = 0;
            this.wbAmr.DocumentStream = stream;

        }


        void IClearableView.Clear()
        {
        }

        void IDisposable.Dispose()
        {
            this.Dispose();
        }

        bool IPrescriptionFormularTypeChoiceView.Show()
        {
            // Closing the dialog without a button, for example from the title bar, gives a result
            // other than OK and therefore false.
            return this.ShowDialog() == DialogResult.OK;
        }

    }
}
