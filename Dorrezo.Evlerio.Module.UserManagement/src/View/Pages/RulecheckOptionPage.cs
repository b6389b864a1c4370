/*
 * Lets rule checks be switched on or off for a party, each check being one checkbox stored as a
 * boolean property. InititializeWrappedPage or InitPartyObject loads the party's property
 * container from ModulPreferences; InitializePage copies its values into the checkboxes, and
 * ApplyChanges writes them back and saves the container. Property names are derived from the
 * checkbox names, and every checkbox change is forwarded through Changed_OptionPage.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Dorrezo.Evlerio.Client.Security;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.General.Pages;
using Dorrezo.Evlerio.Module.UserManagement;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Services.Prg.Common;

namespace Dorrezo.Evlerio.Module.UserManagement.View.Pages
{
    [ToolboxItem(false)]
    public class RulecheckOptionPage : WrappedOptionPage
    {
        #region Members

        /// <summary>
        /// Per-party property container; null until a non-null party is passed in, and ApplyChanges
        /// needs it set.
        /// </summary>
        private IPropertyContainer _PropertyContainer;
        private ModulPreferences _Preferences = new ModulPreferences();

        private IContainer components;
        private CheckBox cbFachgruppe;
        private CheckBox cbGenehmigungspflicht;
        private CheckBox cbGeschlecht;
        private CheckBox cbAlter;
        private CheckBox cbAnzahl;
        private CheckBox cbGrundleistung;
        private CheckBox cbAusschluesse;
        private CheckBox cbBerichtspflicht;
        private CheckBox cbRegelprüfung;
        private CheckBox cbZyklusReproduktion;

        #endregion Members

        #region ctor

        public RulecheckOptionPage()
        {
            InitializeComponent();
        }

        #endregion ctor

        #region Methods

        /// <summary>
        /// Loads the container and fills the checkboxes. The object must be a Party; another type
        /// fails at the cast.
        /// </summary>
        internal override void InititializeWrappedPage(object SecurityBusinessObject)
        {
            base.InititializeWrappedPage(SecurityBusinessObject);
            
            if (SecurityBusinessObject != null)
            {
                _PropertyContainer = _Preferences.GetPropertyContainer((Party)SecurityBusinessObject);
            }

            this.InitializePage();
        }

        /// <summary>
        /// Loads the container without touching the checkboxes, so their current states can be
        /// saved for this party.
        /// </summary>
        internal void InitPartyObject(object SecurityBusinessObject)
        {
            base.InititializeWrappedPage(SecurityBusinessObject);

            if (SecurityBusinessObject != null)
            {
                _PropertyContainer = _Preferences.GetPropertyContainer((Party)SecurityBusinessObject);
            }
        }
        
        /// <summary>
        /// Only direct child controls are visited, and all the checkboxes are direct children here.
        /// A property not yet stored, or no container at all, leaves the box checked. Setting
        /// Checked can raise Changed_OptionPage during loading.
        /// </summary>
        protected override void InitializePage()
        {
            base.InitializePage();
            foreach (Control c in this.Controls)
            {
                CheckBox cb = c as CheckBox;
                if (cb != null && _PropertyContainer != null)
                {
                    cb.Checked = _PropertyContainer.GetBoolean(GetPropertyName(c), true);
                }
                else if (cb != null)
                {
                    cb.Checked = true;
                }
            }
        }

        /// <summary>
        /// Drops the "cb" prefix: cbRegelprüfung maps to "Regelprüfung", and every other box gets
        /// "Regel_", so cbAlter maps to "Regel_Alter". Renaming a checkbox changes its stored key.
        /// </summary>
        private string GetPropertyName(Control c)
        {
            if (c.Name.Equals("cbRegelprüfung"))
            {
                return c.Name.Substring(2);
            }
            return "Regel_" + c.Name.Substring(2);
        }

        internal override void ApplyChangesWrapped(CancelEventArgs e)
        {
            base.ApplyChangesWrapped(e);
            ApplyChanges();
        }
        /// <summary>
        /// Writes every checkbox state to the container, then saves the whole container at once.
        /// </summary>
        protected override void ApplyChanges()
        {
            base.ApplyChanges();
            foreach (Control c in this.Controls)
            {
                CheckBox cb = c as CheckBox;
                if (cb != null)
                {
                    _PropertyContainer.SetBoolean(GetPropertyName(c), cb.Checked);
                }
            }

            _Preferences.SavePropertyContainer(_PropertyContainer);
        }

        #endregion Methods

        #region EventHandling

        /// <summary>
        /// Forwards the sender, which is the checkbox that changed, not the page.
        /// </summary>
        public event EventHandler Changed_OptionPage;
        private void OptionPage_Changed(object sender, EventArgs e)
        {
            if (Changed_OptionPage != null)
            {
                Changed_OptionPage(sender, e);
            }
        }

        #endregion EventHandling

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RulecheckOptionPage));
            this.cbFachgruppe = new CheckBox();
            this.cbGenehmigungspflicht = new CheckBox();
            this.cbGeschlecht = new CheckBox();
            this.cbAlter = new CheckBox();
            this.cbAnzahl = new CheckBox();
            this.cbGrundleistung = new CheckBox();
            this.cbAusschluesse = new CheckBox();
            this.cbBerichtspflicht = new CheckBox();
            this.cbRegelprüfung = new CheckBox();
            this.cbZyklusReproduktion = new CheckBox();
            this.SuspendLayout();
            // 
            // cbFachgruppe
            // 
            resources.ApplyResources(this.cbFachgruppe, "cbFachgruppe");
            this.cbFachgruppe.Name = "cbFachgruppe";
            this.cbFachgruppe.UseVisualStyleBackColor = true;
            this.cbFachgruppe.CheckedChanged += new EventHandler(this.OptionPage_Changed);
            // 
            // cbGenehmigungspflicht
            // 
            resources.ApplyResources(this.cbGenehmigungspflicht, "cbGenehmigungspflicht");
            this.cbGenehmigungspflicht.Name = "cbGenehmigungspflicht";
            this.cbGenehmigungspflicht.UseVisualStyleBackColor = true;
            this.cbGenehmigungspflicht.CheckedChanged += new EventHandler(this.OptionPage_Changed);
            // 
            // cbGeschlecht
            // 
            resources.ApplyResources(this.cbGeschlecht, "cbGeschlecht");
            this.cbGeschlecht.Name = "cbGeschlecht";
            this.cbGeschlecht.UseVisualStyleBackColor = true;
            this.cbGeschlecht.CheckedChanged += new EventHandler(this.OptionPage_Changed);
            // 
            // cbAlter
            // 
            resources.ApplyResources(this.cbAlter, "cbAlter");
            this.cbAlter.Name = "cbAlter";
            this.cbAlter.UseVisualStyleBackColor = true;
            this.cbAlter.CheckedChanged += new EventHandler(this.OptionPage_Changed);
            // 
            // cbAnzahl
            // 
            resources.ApplyResources(this.cbAnzahl, "cbAnzahl");
            this.cbAnzahl.Name = "cbAnzahl";
            this.cbAnzahl.UseVisualStyleBackColor = true;
            this.cbAnzahl.CheckedChanged += new EventHandler(this.OptionPage_Changed);
            // 
            // cbGrundleistung
            // 
            resources.ApplyResources(this.cbGrundleistung, "cbGrundleistung");
            this.cbGrundleistung.Name = "cbGrundleistung";
            this.cbGrundleistung.UseVisualStyleBackColor = true;
            this.cbGrundleistung.CheckedChanged += new EventHandler(this.OptionPage_Changed);
            // 
            // cbAusschluesse
            // 
            resources.ApplyResources(this.cbAusschluesse, "cbAusschluesse");
            this.cbAusschluesse.Name = "cbAusschluesse";
            this.cbAusschluesse.UseVisualStyleBackColor = true;
            this.cbAusschluesse.CheckedChanged += new EventHandler(this.OptionPage_Changed);
            // 
            // cbBerichtspflicht
            // 
            resources.ApplyResources(this.cbBerichtspflicht, "cbBerichtspflicht");
            this.cbBerichtspflicht.Name = "cbBerichtspflicht";
            this.cbBerichtspflicht.UseVisualStyleBackColor = true;
            this.cbBerichtspflicht.CheckedChanged += new EventHandler(this.OptionPage_Changed);
            // 
            // cbRegelprüfung
            // 
            resources.ApplyResources(this.cbRegelprüfung, "cbRegelprüfung");
            this.cbRegelprüfung.Name = "cbRegelprüfung";
            this.cbRegelprüfung.UseVisualStyleBackColor = true;
            this.cbRegelprüfung.CheckedChanged += new EventHandler(this.OptionPage_Changed);
            // 
            // cbZyklusReproduktion
            // 
            resources.ApplyResources(this.cbZyklusReproduktion, "cbZyklusReproduktion");
            this.cbZyklusReproduktion.Name = "cbZyklusReproduktion";
            this.cbZyklusReproduktion.UseVisualStyleBackColor = true;
            this.cbZyklusReproduktion.CheckedChanged += new EventHandler(this.OptionPage_Changed);
            // 
            // RulecheckOptionPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.cbZyklusReproduktion);
            this.Controls.Add(this.cbRegelprüfung);
            this.Controls.Add(this.cbBerichtspflicht);
            this.Controls.Add(this.cbAusschluesse);
            this.Controls.Add(this.cbGrundleistung);
            this.Controls.Add(this.cbAnzahl);
            this.Controls.Add(this.cbAlter);
            this.Controls.Add(this.cbGeschlecht);
            this.Controls.Add(this.cbGenehmigungspflicht);
            this.Controls.Add(this.cbFachgruppe);
            this.Name = "RulecheckOptionPage";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
