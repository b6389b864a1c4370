using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    /// <summary>
    /// Main container of the Mutterpass: the patient header above a tab control that holds the
    /// sections of the pass, one tab per part of the paper pass, each an expander of its sections.
    /// </summary>
    public class MutterpassUC : UserControl
    {
        private readonly PatientHeaderUC _PatientHeader;
        private readonly TabControl _TabManager;

        public MutterpassUC(MutterpassDocument pMutterpass)
        {
            SuspendLayout();
            _PatientHeader = new PatientHeaderUC();
            _PatientHeader.Dock = DockStyle.Top;
            _PatientHeader._bsMutterpass.DataSource = pMutterpass;
            _PatientHeader._bsTermin.DataSource = pMutterpass.TerminbestimmungInstance;

            _TabManager = new TabControl();
            _TabManager.Dock = DockStyle.Fill;

            AddTab("Übersicht",
                Section("Übersicht", true, new UebersichtUC(pMutterpass)));
            AddTab("Anamnese",
                Section("Vorausgegangene Schwangerschaften", true, new VorausgegangeneSchwangerschaftGesamtUC(pMutterpass)),
                Section("Anamnese", true, new AnamneseAllgemeinUC(pMutterpass)),
                Section("Beratung", false, new AnamneseBeratungUC(pMutterpass)),
                Section("Soziale Anamnese", false, new AnamneseSozialUC(pMutterpass)),
                Section("Besondere Befunde", false, new BesondereBefundeUC(pMutterpass)),
                Section("Besonderheiten", false, new BesonderheitenGesamtUC(pMutterpass)),
                Section("Terminbestimmung", true, new TerminbestimmungUC(pMutterpass)));
            AddTab("Serologie",
                Section("Antikörper-Suchtest", true, new SerologieAKSuchtestGesamtUC(pMutterpass)),
                Section("Röteln", false, new SerologieRoetelnGesamtUC(pMutterpass)),
                Section("Hepatitis B", false, new SerologieHbsGesamtUC(pMutterpass)),
                Section("HIV", false, new SerologieHivGesamtUC(pMutterpass)),
                Section("Ersttrimester-Screening", false, new SerologieTripleGesamtUC(pMutterpass)),
                Section("Toxoplasmose", false, new SerologieToxoplasmoseGesamtUC(pMutterpass)),
                Section("Cytomegalie", false, new SerologieCytomegalievirusGesamtUC(pMutterpass)),
                Section("Varizella-Zoster", false, new SerologieVarizellazosterGesamtUC(pMutterpass)),
                Section("Parvovirus B19", false, new SerologieParvoVirusB19GesamtUC(pMutterpass)),
                Section("Streptokokken", false, new SerologieStreptokokkenGesamtUC(pMutterpass)),
                Section("Glukosetoleranz", false, new SerologieOgttGesamtUC(pMutterpass)));
            AddTab("Gravidogramm",
                Section("Gravidogramm", true, new GravidogrammGesamtUC(pMutterpass)),
                Images("Bilder", pMutterpass.GravidogrammImages, pMutterpass.GravidogrammImagesToDelete, ImageType.GRAVIDOGRAMM));
            AddTab("Ultraschall",
                Section("1. Screening", true, new UltraschallScreening1UC(pMutterpass)),
                Section("2. Screening", false, new UltraschallScreening2UC(pMutterpass)),
                Section("3. Screening", false, new UltraschallScreening3UC(pMutterpass)),
                Section("Zusatzuntersuchung 1b", false, new UltraschallZusatzUntersuchung1bGesamtUC(pMutterpass)),
                Section("Zusatzuntersuchung 1c", false, new UltraschallZusatzUntersuchung1cGesamtUC(pMutterpass)),
                Section("Zusatzuntersuchung 1d", false, new UltraschallZusatzUntersuchung1dGesamtUC(pMutterpass)),
                Section("Zwischenuntersuchungen", false, new UltraschallZwischenuntersuchungGesamtUC(pMutterpass)),
                Images("Bilder", pMutterpass.UltraschallImages, pMutterpass.UltraschallImagesToDelete, ImageType.ULTRASCHALL));
            AddTab("CTG",
                Section("Cardiotokographie", true, new CTGGesamtUC(pMutterpass)),
                Images("Bilder", pMutterpass.CardiotokographieImages, pMutterpass.CardiotokographieImageToDelete, ImageType.CTG));
            AddTab("Stationäre Behandlung",
                Section("Stationäre Behandlung", true, new StatBehandlungGesamtUC(pMutterpass)));
            AddTab("Epikrise",
                Section("Schwangerschaft", true, new EpikriseSchwangerschaftUC(pMutterpass)),
                Section("Angaben zum Kind", false, new EpikriseAngabenZumKindGesamtUC(pMutterpass)),
                Section("Geburt", false, new EpikriseGeburtKindGesamtUC(pMutterpass)),
                Section("Wochenbett", false, new EpikriseWochenbettKindGesamtUC(pMutterpass)),
                Section("Zweite Untersuchung", false, new EpikriseNachuntersuchungKindGesamtUC(pMutterpass)));

            // The tab control is added first so that the header, docked to the top, takes its
            // place above it.
            Controls.Add(_TabManager);
            Controls.Add(_PatientHeader);
            UserControlUtil.InitDataBindUpdateMode(_PatientHeader);
            ResumeLayout(true);
        }

        public PatientHeaderUC PatientHeader
        {
            get { return _PatientHeader; }
        }

        public TabControl TabManager
        {
            get { return _TabManager; }
        }

        /// <summary>
        /// Takes the size of the hosting control.
        /// </summary>
        internal void ResizeToParent()
        {
            if (Parent != null)
            {
                Size = Parent.Size;
            }
        }

        private static ExpanderContainer Section(string title, bool expanded, Control content)
        {
            UserControlUtil.InitDataBindUpdateMode(content);
            return new MupExpanderContainer(title, expanded, SystemColors.InactiveCaption, content, null, false, false);
        }

        /// <summary>
        /// The images of a part; its title turns white once images were added or removed.
        /// </summary>
        private static ExpanderContainer Images(string title, List<ImageWrapper> images, List<ImageWrapper> toDelete, ImageType type)
        {
            ImageUC content = new ImageUC(images, toDelete, type);
            MupExpanderContainer container = new MupExpanderContainer(title, false, SystemColors.InactiveCaption, content, null, false, false);
            container.SetDataBinding(content);
            return container;
        }

        private void AddTab(string title, params ExpanderContainer[] sections)
        {
            TabPage page = new TabPage(title);
            Expander expander = new Expander(sections);
            expander.Dock = DockStyle.Fill;
            page.Controls.Add(expander);
            _TabManager.TabPages.Add(page);
        }
    }
}
