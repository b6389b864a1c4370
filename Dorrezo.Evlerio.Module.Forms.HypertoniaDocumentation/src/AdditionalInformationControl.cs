/*
 * Lets the user edit a hypertension documentation object and its care plan. The constructor
 * requires the document, builds the designer controls and then binds three masked edits and six
 * check editors to document properties, some through the nested CarePlan path. The two radio
 * groups are not data-bound. OnLoad puts a value in each button's Tag and checks the button that
 * matches the stored state, and the CheckedChanged handlers write the sender's Tag back to the
 * document. The interval group is hidden for follow-up documentation, and the clarification field
 * rejects numbers outside 0 to 10.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.HypertoniaDocumentation;

namespace Dorrezo.Evlerio.Module.Forms.HypertoniaDocumentation
{
   public partial class AdditionalInformationControl : UserControl
   {
      /// <summary>
      /// Set once in the constructor and read by the bindings and by every handler.
      /// </summary>
      private Beo.HypertoniaDocumentation.HypertoniaDocumentation _Documentation;

      /// <summary>
      /// InitializeComponent must run before CreateDataBindings, because the binding targets are
      /// the designer fields and are null until then.
      /// </summary>
      public AdditionalInformationControl(Beo.HypertoniaDocumentation.HypertoniaDocumentation doc)
      {
         if (doc == null)
         {
            throw new ArgumentNullException("doc");
         }

         _Documentation = doc;

         InitializeComponent();
         CreateDataBindings();
      }

      /// <summary>
      /// A dotted member such as "CarePlan.MaintainAlimentation" is resolved from the document's
      /// CarePlan property first, then from its member.
      /// </summary>
      private void CreateDataBindings()
      {
          tbClarification.DataBindings.Add("Text", _Documentation, "PatientFeelsClarified");
          tbIllness.DataBindings.Add("Text", _Documentation, "PatientFeelsIll");
          tbFutureView.DataBindings.Add("Text", _Documentation, "PatientsViewOfFuture");
          cbMaintainAlimentation.DataBindings.Add("Checked", _Documentation, "CarePlan.MaintainAlimentation");
         cbImproveAlimentation.DataBindings.Add("Checked", _Documentation, "CarePlan.ImproveAlimentation");
         cbMaintainBloodpressure.DataBindings.Add("Checked", _Documentation, "CarePlan.MaintainBloodPressure");
         cbImproveBloodPressure.DataBindings.Add("Checked", _Documentation, "CarePlan.ImproveBloodPressure");
         cbMaintainMovement.DataBindings.Add("Checked", _Documentation, "CarePlan.MaintainMovementactivity");
         cbImproveMovement.DataBindings.Add("Checked", _Documentation, "CarePlan.ImproveMovementActivity");
      }

      protected override void OnLoad(EventArgs e)
      {
         // Tags are assigned before any Checked is set, because setting Checked raises the
         // handlers and they read the Tag.
         InitSmokingOs();

         if (!_Documentation.IsFollowUpDocumentation)
         {
            InitDocumentationIntervalOs();
         }
         else
         {
            // For follow-up documentation no button is tagged or checked, so
            // OnDocumentationIntervalChanged never runs and the stored interval is left as it is.
            this.lbDocumentationInterval.Visible = false;
            this.rbDocIntervalQuartal.Visible = false;
            this.rbDocIntervalHalfYear.Visible = false;
         }

         base.OnLoad(e);
      }

      private void InitDocumentationIntervalOs()
      {
         this.rbDocIntervalQuartal.Tag = DocumentationInterval.Quartal;
         this.rbDocIntervalHalfYear.Tag = DocumentationInterval.HalfYear;

         // Any value other than Quartal checks the half-year button. Its handler then stores
         // HalfYear, so an unset interval is saved as six months on load.
         if (_Documentation.DocumentationInterval == DocumentationInterval.Quartal)
         {
            this.rbDocIntervalQuartal.Checked = true;
         }
         else
         {
            this.rbDocIntervalHalfYear.Checked = true;
         }

      }

      private void InitSmokingOs()
      {
         // The Tags map the three buttons to null, true and false, matching the nullable
         // GiveUpSmoking value.
         this.rbSmokingNotSpecified.Tag = null;
         this.rbGiveUpSmoking.Tag = true;
         this.rbDontGiveUpSmoking.Tag = false;

         if (_Documentation.CarePlan.GiveUpSmoking == null)
         {
            this.rbSmokingNotSpecified.Checked = true;
         }
         else if (_Documentation.CarePlan.GiveUpSmoking == false)
         {
            this.rbDontGiveUpSmoking.Checked = true;
         }
         else
         {
            this.rbGiveUpSmoking.Checked = true;
         }
      }

      /// <summary>
      /// Ful hack for að fá text boxana til að uppfæra bindingarnar 
      /// jafn óðum en þær koma default óstilltar. Þessi metod fer í alla complexa
      /// hossa á parentinum og ef þeir hafa databindings þá eru þeir settir upp
      /// þannig að þeir uppfæri jafn óðum.
      /// </summary>
      /// <param name="control"></param>
      private void SetUpdateMode(Control control)
      {
         // Recurses depth-first through Controls, so bindings on editors nested inside the group
         // boxes and the panel are also switched.
         if (control.DataBindings.Count > 0)
         {
            foreach (Binding b in control.DataBindings)
            {
               if (b.DataSourceUpdateMode != DataSourceUpdateMode.OnPropertyChanged)
               {
                  b.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
               }
            }
         }

         if (control.HasChildren)
         {
            foreach (Control c in control.Controls)
            {
               this.SetUpdateMode(c);
            }
         }
      }

      #region validation

      /// <summary>
      /// Validerar input. Leyfðar tölur eru 0-10.
      /// </summary>
      private void OnInputValidating(object sender, CancelEventArgs e)
      {
         // Wired only to tbClarification in the designer.
         Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit edit = sender as Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit;

         if (sender == null)
         {
            return;
         }

         try
         {
            // With "7" the value is 7 and the input passes. With "12" it is out of range and is
            // cancelled. Empty text throws FormatException and is also cancelled, and cancelling
            // keeps the focus in the editor.
            int val = Convert.ToInt32(edit.Text, CultureInfo.CurrentUICulture);

            if (val > 10 || val < 0)
            {
               e.Cancel = true;
            }
         }
         catch (ArgumentException)
         {
            e.Cancel = true;
         }
         catch (FormatException)
         {
            e.Cancel = true;
         }
      }
      #endregion

      private void OnDocumentationIntervalChanged(object sender, EventArgs e)
      {
         RadioButton rb = sender as RadioButton;
         if (rb == null)
         {
            return;
         }

         // The type check skips any button whose Tag is not a DocumentationInterval, for example
         // one whose CheckedChanged fires before InitDocumentationIntervalOs has tagged it.
         if (rb.Tag is DocumentationInterval)
         {
            _Documentation.DocumentationInterval = (DocumentationInterval)rb.Tag;
         }
      }

      private void OnGiveupSmokingValueChanged(object sender, EventArgs e)
      {
         RadioButton rb = sender as RadioButton;
         if (rb == null)
         {
            return;
         }
         // The as-cast maps the null Tag of rbSmokingNotSpecified to null, so choosing that button
         // clears GiveUpSmoking.
         _Documentation.CarePlan.GiveUpSmoking = rb.Tag as bool?;
      }

      private void OnCheckDocumentation(object sender, EventArgs e)
      {
         PerformBasicCheck();
      }

      public void PerformBasicCheck()
      {

      }
   }
}
