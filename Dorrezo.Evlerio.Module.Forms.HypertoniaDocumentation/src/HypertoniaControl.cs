/*
 * A zoomable control that hosts a hypertonia documentation. It either creates a new documentation
 * from a doctor and a patient or wraps an existing one. Both constructors then build the same
 * expander of six sections. Each section control is given the same documentation instance, so all
 * sections edit one shared object, which the Documentation property exposes. ZoomFit scales the
 * content so that the expander's top control fits the parent's width less a 50-pixel margin.
 */
using System;

using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Module.Forms.HypertoniaDocumentation;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Module.Forms.HypertoniaDocumentation {
  /// <summary>
  /// A control containing the hypertonia documentation sections in an expander
  /// </summary>
  public partial class HypertoniaControl : Win.FormControls.ZoomableControl {

    #region Instance Variables

    private Beo.HypertoniaDocumentation.HypertoniaDocumentation _Documentation;

    private Win.Expander _Expander;

    #endregion Instance Variables

    #region Constructor

    public HypertoniaControl(CareProvider doctor, Dorrezo.Evlerio.Beo.PatientManagement.Patient patient)
      : base() {

      // Patient is checked first, so when both arguments are null the exception names patient.
      if (patient == null) {
        throw new ArgumentNullException("patient");
      }

      if (doctor == null) {
        throw new ArgumentNullException("doctor");
      }

      _Documentation = new Beo.HypertoniaDocumentation.HypertoniaDocumentation(doctor, patient);

      InitContainedControls();
    }

    public HypertoniaControl(Beo.HypertoniaDocumentation.HypertoniaDocumentation doc)
      : base() {
      if (doc == null) {
        throw new ArgumentNullException("doc");
      }

      _Documentation = doc;

      InitContainedControls();
    }

    /// <summary>
    /// Initializes all controls that this control consists of.
    /// </summary>
    private void InitContainedControls() {

      this.IsZoomable = true;

      // The array order is the section order. The first section has an empty title and is the only
      // one passed true.
      _Expander = new Expander(new[] {
        new ExpanderContainer(string.Empty, true, System.Drawing.SystemColors.InactiveCaption, new GeneralDataControl(_Documentation), null),
        new ExpanderContainer("Anamnese", false, System.Drawing.SystemColors.InactiveCaption, new AnamneseControl(_Documentation), null),
        new ExpanderContainer("Aktuelle Befunde", false, System.Drawing.SystemColors.InactiveCaption, new CurrentFindings(_Documentation), null),
        new ExpanderContainer("Relevante Ereignisse / Aktuelle Medikation", false, System.Drawing.SystemColors.InactiveCaption, new EventsAndMedicationControl(_Documentation), null),
        new ExpanderContainer("Schulungs relevante Daten", false, System.Drawing.SystemColors.InactiveCaption, new TrainingsControl(_Documentation), null),
        new ExpanderContainer("Perspektive und Planung", false, System.Drawing.SystemColors.InactiveCaption, new AdditionalInformationControl(_Documentation), null)
      });

      _Expander.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Controls.Add(_Expander);
    }

    #endregion Constructor

    public override void ZoomFit() {
      var topControl = _Expander.TopControl;
      // Nothing is scaled while the expander has no top control.
      if (topControl == null) return;

      // Needs a parent. For example, a parent 850 wide and a top control 400 wide give
      // (850-50)/400 = 2.0. A parent 700 wide and a top control 600 wide give 650/600 = 1.0833,
      // which rounds to 1.08.
      double prozent = (double)(this.Parent.Width - 50) / topControl.Width;
      prozent = Math.Round(prozent, 2);
      this.ChangeControlSizeRelative(prozent);
    }

    public Beo.HypertoniaDocumentation.HypertoniaDocumentation Documentation {
      get { return _Documentation; }
    }
  }
}
