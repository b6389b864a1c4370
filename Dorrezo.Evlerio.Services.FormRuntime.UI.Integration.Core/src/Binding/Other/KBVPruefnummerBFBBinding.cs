using static Dorrezo.Evlerio.Client.AppRuntime;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Other
{
  /// <summary>KBV-Prüfnummer BFB für Verwendung in BFB-Formularen</summary>
  public class KBVPruefnummerBFBBinding : BindingBase
  {
    #region Constants...

    /// <summary>
    /// Binding-relevanter Schlüssel zur Identifikation des Bindings.
    /// </summary>
    public const string BindingKey = "/Misc/BFB/KBVPruefnummerBFB";

    #endregion

    #region constructor...

    /// <summary>Initializes a new instance of the <see cref="KBVPruefnummerBFBBinding"/> class.</summary>
    public KBVPruefnummerBFBBinding()
      : base(BindingKey)
    {
    }

    #endregion

    #region overrides BindingBase

    /// <summary>
    /// Diese Methode ist für das Binding einer Komponente vom Typen <see cref="IBindable"/> implementiert.
    /// </summary>
    /// <param name="instance">Die eigentliche, vom Typen <see cref="IBindable"/> gefordete Instanz.</param>
    /// <param name="context">Der Kontext, der alle notwendigen Informationen enthält</param>
    protected override void OnBind(IBindable instance, BindingContext context)
    {
      // This binding works like the KVDT variant, except that it reads the BFB registration
      // number.
      instance.Apply(ContentManager.RegistrationNumberBFB);
    }
    #endregion
  }
}
