using System.ComponentModel;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.KT.Search
{
    /// <summary>
    /// Such-Fenster für KTService, erbt von SearchWindow
    /// </summary>
    [ToolboxItem(false)]
    public class KTSearchWindow : SearchWindow
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public KTSearchWindow()
        {
            // Child search windows are added in OnLoad, not here, so ChildWindows is empty until
            // the window is loaded.
            InitializeComponent();
        }

        /// <summary>
        /// Teilt den Eingabe-Controls aller Such-Kindfenster den Wechsel zwischen privater und nicht-privater Suche mit
        /// </summary>
        /// <param name="isPrivate"></param>
        public void OnPrivateChanged(bool isPrivate)
        {
            // Every child's input control is cast to KTSearchInputControl; a child of another type
            // throws InvalidCastException.
            foreach (SearchChildWindow child in ChildWindows.Values)
            {
                ((KTSearchInputControl)child.SearchInputControl).PrivateKVChanged(isPrivate);
            }
        }


        /// <summary>
        /// OnLoad-Methode
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);

            // Adds the catalogue-based search child after the base load has run.
            AddSearchChildWindow(
                "catalogbasedsearch", SR.KTSearchCatalogSearch, typeof(KTSearchChildWindow));
        }

        /// <summary>
        /// Clean Up any Resources Being Used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Vom Designer generierter Code

        private IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "KTSearchWindow";
        }
        #endregion
    }
}
