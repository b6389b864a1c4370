using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

using Dorrezo.Evlerio.Module.Leistungsvergabe.Controller;
using Dorrezo.Evlerio.Module.Leistungsvergabe.Model;
using Dorrezo.Evlerio.Win;

using Infragistics.Win.UltraWinTree;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.Search
{
    [ToolboxItem(false)]
    public class LeistungSearchCatalogInputControlSurgery : SearchCatalogInputControl
    {
        private System.ComponentModel.IContainer components;

        #region Constructor and Initialization

        public LeistungSearchCatalogInputControlSurgery()
        {
            InitializeComponent();
        }

        protected internal override void InitCustomContent()
        {
            base.InitCustomContent();

            try
            {
                InProgress = true;
                
                this.AddInitialNodes();
            }
            catch (Exception ex)
            {
                Trace.TraceError(ex.Message);
            }
            finally
            {
                InProgress = false;
            }
        }

        private void AddInitialNodes()
        {
            this.ultraTreeCatalog.Nodes.Add("MostAssignedLeistungsziffern", SR.MostAssignedLeistungsziffern);
            var searchWindow = LeistungsvergabeHelper.GetLeistungSearchWindow(this);
            if (searchWindow.Context != null && !searchWindow.Context.IsWeldelorSchein && !searchWindow.Context.IsGoaeSchein)
            {
                this.ultraTreeCatalog.Nodes.Add("OwnLeistungsziffern", SR.OwnLeistungsziffern);
            }
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
