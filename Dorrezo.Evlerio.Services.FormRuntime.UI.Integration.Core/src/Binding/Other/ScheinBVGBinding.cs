using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Other
{
  /// <summary>
  /// Bindet BVG.
  /// </summary>
  public class ScheinBVGBinding : BindingBase
  {
    #region Constants...

    /// <summary>
    /// Binding-relevanter Schlüssel zur Identifikation des Bindings.
    /// </summary>
    public const string BindingKey = "/Misc/BVG";

    /// <summary>Gruppenname.</summary>
    private const string _Group = "BvgBedarf";

    /// <summary>Wert.</summary>
    private const string _Value = "1";

    #endregion

    #region fields ...

    /// <summary>
    /// The sm service.
    /// </summary>
    private IScheinManagementService _SmService;

    /// <summary>
    /// The schein.
    /// </summary>
    private Schein _Schein;

    #endregion

    #region constructor...

    /// <summary>Initializes a new instance of the <see cref="ScheinBVGBinding"/> class.</summary>
    public ScheinBVGBinding()
      : base(BindingKey)
    {
    }

    #endregion

    #region overrides BindingBase

    /// <summary>
    /// Diese Methode ist für das Binding einer Komponente vom Typen <see cref="IBindable"/> implementiert.
    /// </summary>
    /// <param name="instance">Die zu bindende Komponente, vom Typ <see cref="IBindable"/>.</param>
    /// <param name="context"> The context <see cref="BindingContext"/>.</param>
    protected override void OnBind(IBindable instance, BindingContext context)
    {
      this._SmService = context.Get<IScheinManagementService>();
      this._Schein = context.Get<Schein>();

      if (this._Schein == null && this._SmService != null)
      {
        // A Schein in the context is preferred over the service's current Schein.
        this._Schein = this._SmService.CurrentSchein;
      }

      // A missing Schein means nothing is applied, so the radio button keeps its state.
      if (this._Schein != null)
      {
        instance.Apply(GetBindingResult(this._Schein));
      }
    }

    #endregion

    #region helpers for OnBind

    /// <summary>Gets the binding result.</summary>
    /// <param name="schein">Der Schein.</param>
    /// <returns>Binding result.</returns>
    private static RadioButtonBindingInfo GetBindingResult(Schein schein)
    {
      // Value "1" in group "BvgBedarf" is only selected when FK4106 equals Ktab.J.
      return new RadioButtonBindingInfo(schein.FK4106 == Ktab.J, _Group, _Value);
    }

    #endregion
  }
}
