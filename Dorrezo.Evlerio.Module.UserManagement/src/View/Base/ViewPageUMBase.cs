/*
 * Serves as the base for user-management view pages that sit in an UltraTabControl three Parent
 * levels up. It holds the TripleOfSBOD being edited, the page index values and the change
 * tracking. SetHasChanged raises Changed only once PageWasInitialized is true. Internal wrappers
 * such as ApplyChangesInternal, InitializePageInternal and DiscardInternal let code in this
 * assembly drive the protected virtual hooks that subclasses override. Shared helpers check KV
 * numbers, field and IK lengths and dates, and enable or select tabs in the hosting tab control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Sdkv;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Security;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Module.UserManagement.Dialogs;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Win.Tools.MandatoryFieldExtender;
using Dorrezo.Common;
using Infragistics.Win.UltraWinTabControl;
using Dorrezo.Evlerio.Module.UserManagement.CacheControl;

namespace Dorrezo.Evlerio.Module.UserManagement.View.Base
{
    [ToolboxItem(false)]
    public class ViewPageUMBase : ViewPageBase
    {
        protected MandatoryFieldExtender mandatoryFieldExtender;

        /// <summary>
        /// -1 marks a page whose index has not been assigned.
        /// </summary>
        private int _PageIndex = -1;

        private Pages _Pages;

        internal string Key;

        private int _SelectedPageIndex;

        private int _RefreshingCount;

        private TripleOfSBOD _TripleOfSBOD;

        /// <summary>
        /// Raised by SetHasChanged, but only after PageWasInitialized has been set to true.
        /// </summary>
        public event EventHandler Changed;

        internal int PageIndex
        {
            get
            {
                return _PageIndex;
            }

            set
            {
                _PageIndex = value;
            }
        }

        internal int SelectedPageIndex
        {
            get
            {
                return _SelectedPageIndex;
            }

            set
            {
                _SelectedPageIndex = value;
            }
        }

        public int RefreshingCount
        {
            get
            {
                return _RefreshingCount;
            }

            set
            {
                _RefreshingCount = value;
            }
        }

        public ViewPageUMBase()
            : this(string.Empty)
        {
        }

        public ViewPageUMBase(string description)
            : base()
        {
            InitializeComponent();
            _TripleOfSBOD = new TripleOfSBOD();
            _Pages = new Pages();
            // Until PageWasInitialized is set to true, SetHasChanged in this class does not raise
            // Changed.
            this.PageWasInitialized = false;
        }

        public Size GetMaxSize
        {
            get
            {
                return this.ClientSize;
            }
        }

        public string Description
        {
            get
            {
                return base.description;
            }

            set
            {
                description = value;
            }
        }

        public bool HasSomeChanges
        {
            get
            {
                return this.hasChanged;
            }
        }

        public bool ReadOnly
        {
            get
            {
                return this.readOnly;
            }

            set
            {
                this.readOnly = value;
            }
        }

        public TripleOfSBOD TripleOfSBOD
        {
            get
            {
                return _TripleOfSBOD;
            }

            set
            {
                _TripleOfSBOD = value;
            }
        }

        internal Pages Pages
        {
            get
            {
                return _Pages;
            }

            set
            {
                _Pages = value;
            }
        }

        protected virtual void ApplyChanges(CancelEventArgs e) { }

        internal void ApplyChangesInternal(CancelEventArgs e)
        {
            this.ApplyChanges(e);
        }

        /// <summary>
        /// Gives a label that owns its font the same font in another style and releases the font
        /// it replaces.
        /// </summary>
        protected static void SetFontStyle(Label label, FontStyle style)
        {
            // new Font(oldFont, style) copies the family and size from oldFont, so oldFont can
            // only be disposed after the new font has been built and assigned.
            var oldFont = label.Font;
            label.Font = new Font(oldFont, style);
            oldFont.Dispose();
        }

        protected virtual void InitializePage(TripleOfSBOD TripleOfBSOD)
        {
            // A triple that carries a SecurityBusinessObject starts as unchanged. A triple without
            // one starts as changed. A null triple leaves the change flag untouched.
            this.PageWasInitialized = false;
            if (TripleOfBSOD != null && TripleOfBSOD.SecurityBusinessObject != null)
            {
                base.SetHasChanged(false);
            }
            else if (TripleOfBSOD != null)
            {
                base.SetHasChanged(true);
            }

            // A null argument is stored too, replacing the instance created in the constructor.
            _TripleOfSBOD = TripleOfBSOD;

        }

        internal virtual void InitializePageInternal(TripleOfSBOD TripleOfBSOD)
        {
            this.InitializePage(TripleOfBSOD);
        }

        protected virtual void Discard(EventArgs e)
        {
            // Discard rebuilds the page from the triple already stored and then forces the
            // unchanged state.
            this.InitializePage(TripleOfSBOD);
            base.SetHasChanged(false);
        }

        internal virtual void DiscardInternal(EventArgs e)
        {
            Discard(e);
        }

        protected virtual void OnActivate(EventArgs e) { }

        internal void OnActivateInternal(EventArgs e)
        {
            this.OnActivate(e);
        }

        protected virtual void OnDeactivate(CancelEventArgs e) { }

        internal void OnDeactivateInternal(CancelEventArgs e)
        {
            this.OnDeactivate(e);
        }

        protected void ControlChanged(object sender, EventArgs e)
        {
            // Edits are counted as changes only while the page is enabled.
            if (this.Enabled)
                this.SetHasChanged(true);
        }

        protected void SetHasChanged(bool Value)
        {
            this.hasChanged = Value;
            if (this.Changed != null && this.PageWasInitialized)
                this.Changed.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Überprüft ob die gültigen Kv damit belegt ist
        /// </summary>
        /// <param name="kvNr">Kv</param>
        protected bool CheckKvNummerOrBSNR(string kvNr, string fieldName, out string errMsg)
        {

            // Strips ':' and '&' from the label text, for example "&KV:" becomes "KV", before the
            // name is inserted into the message.
            fieldName = fieldName.Replace(":", string.Empty).Replace("&", string.Empty);

            // errMsg is set before any check, so every outcome returns a message. The method
            // returns true when the number is rejected, and false when it is empty or accepted.
            errMsg = string.Format(SR.GUI_Message_InvalidKVNr, fieldName);

            if (kvNr.Length == 0)
                return false;

            // A single character is rejected, because the checks below need a two-character
            // prefix.
            if (kvNr.Length < 2)
                return true;

            // Cache Services anziehen
            ICacheControlKVBereiche kvCache = Dorrezo.Common.Services.ServiceManager.GetService<ICacheControlKVBereiche>();

            // If the cache service isn't registered, this freshly constructed instance is the one
            // checked below.
            KVBereiche kvBereiche = new KVBereiche();

            if (kvCache != null)
                kvBereiche = kvCache.GetKVBereicheData(DateTime.Now);


            // When the cache holds OKVs, the cache alone decides, and the database lookup only
            // chooses the message. When the cache is empty, the database lookup alone decides.
            if (kvBereiche.OKVs.Count > 0)
            {
                if (!kvBereiche.IsKvValid(kvNr.Substring(0, 2)))
                {
                    if (ExistKvInDB(kvNr.Substring(0, 2), DateTime.Now))
                    {
                        // A prefix unknown to the cache but found in the database is still
                        // rejected, only with the EBM message instead.
                        errMsg = string.Format(SR.GUI_Message_InvalidEbmKVNr, fieldName);
                    }

                    return true;
                }
            }
            else
            {
                if (!ExistKvInDB(kvNr.Substring(0, 2), DateTime.Now))
                    return true;
            }


            return false;

        }
        private bool ExistKvInDB(string kvNr, DateTime date)
        {

            int kvInt = 0;

            // TryParse leaves 0 for a non-numeric prefix, so "A1" looks up KV 0.
            int.TryParse(kvNr.Substring(0, 2), out kvInt);

            UKV2OKV uKV2OKV = ServiceManager.GetService<ISdkvService>().GetUkv2Okv(kvInt, date, this);

            // The KV counts as existing only when the lookup returns an OKV above 0.
            return uKV2OKV.OKV > 0;

        }


        /// <summary>
        /// Prüft auf die richtige Feldlänge eines Textfeldes
        /// </summary>
        /// <param name="textBox">Textfeld</param>
        /// <param name="lenght">Erwarte Länge</param>
        /// <returns><see langword="true"/> richtige Feldlänge</returns>
        protected bool IsValidFieldLenght(Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit textBox, int lenght)
        {
            int currentLenght = textBox.Text.Length;

            // An empty field passes; otherwise the length must match exactly, so with lenght 9 a
            // length of 8 fails.
            if (currentLenght > 0 && currentLenght != lenght)
                return false;

            return true;
        }

        protected void EnablePageWithIndex(int index, bool enabled)
        {
            // An index beyond Tabs.Count is ignored without any error.
            if (this.Parent != null && this.Parent.Parent != null && this.Parent.Parent.Parent != null && ((UltraTabControl)this.Parent.Parent.Parent).Tabs.Count > index)
            {
                ((UltraTabControl)this.Parent.Parent.Parent).Tabs[index].Enabled = enabled;
            }
        }
        protected int GetSelectTabPageIndex()
        {
            int index = -1;
            if (((UltraTabControl)this.Parent.Parent.Parent).ActiveTab != null)
            {
                index = ((UltraTabControl)this.Parent.Parent.Parent).ActiveTab.Index;
            }
            // Returns -1 when the tab control has no active tab.
            return index;
        }
        protected void SelectPageWithIndex(int index)
        {
            if (this.Parent != null && this.Parent.Parent != null && this.Parent.Parent.Parent != null)
                ((UltraTabControl)this.Parent.Parent.Parent).Tabs[index].Selected = true;
        }

        /// <summary>
        /// Prüfung ob das Datum ein gültiges Datum ist
        /// </summary>
        protected bool IsValidDate(string date)
        {
            DateTime dt;

            // Parsing uses the current culture, so the same string can be valid on one machine and
            // invalid on another.
            return DateTime.TryParse(date, out dt);
        }

        /// <summary>
        /// Prüft ob ein KV im StandardManagment bekannt ist
        /// </summary>
        public bool IsKvValid(string kv)
        {
            KVBereiche kvBereiche = new KVBereiche();
            // Cache Services anziehen
            CacheControl.CacheControl kvCache = new CacheControl.CacheControl();

            kvBereiche = kvCache.GetKVBereicheData(DateTime.Now);

            return kvBereiche.IsKvValid(kv);

        }
       
        protected void ShowValidKvListDialog()
        {
            // The using block disposes the dialog once its modal loop has ended.
            using (Form lannetor = new ValidKvListDialog())
            {
                lannetor.StartPosition = FormStartPosition.CenterParent;
                lannetor.ShowDialog(this);
            }
        }

        protected bool HasErrorIKs(Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtIK)
        {

            // Empty, 7 or 9 characters are accepted; any other length counts as an error, so 8
            // returns true.
            switch (txtIK.Text.Length)
            {
                case 0:
                case 7:
                case 9:
                    return false;
                default:
                    return true;
            }
        }

        protected string GetCleanLabelText(Control control)
        {

            // Applies the same stripping that CheckKvNummerOrBSNR does to its field name.
            return control.Text.Replace(":", string.Empty).Replace("&", string.Empty);
        }

        /// <summary>
        /// Does nothing here; subclasses override it to validate their own fields.
        /// </summary>
        public virtual void ValidatePage()
        {

        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewPageUMBase));
            this.mandatoryFieldExtender = new MandatoryFieldExtender(this.components);
            this.SuspendLayout();
            this.Name = "ViewPageUMBase";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }
    }
}
