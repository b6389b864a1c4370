using static Dorrezo.Evlerio.Client.AppRuntime;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Other
{
  /// <summary>KBV-Prüfnummer vom KVDT-Header für Verwendung in KVDT-Formularen</summary>
  public class KBVPruefnummerKVDTBinding : BindingBase
  {
    #region Constants...

    /// <summary>
    /// Binding-relevanter Schlüssel zur Identifikation des Bindings.
    /// </summary>
    public const string BindingKey = "/Misc/BFB/KBVPruefnummerKVDT";

    #endregion

    #region constructor...

    /// <summary>Initializes a new instance of the <see cref="KBVPruefnummerKVDTBinding"/> class.</summary>
    public KBVPruefnummerKVDTBinding()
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
      // The value is applied without any check, so the context plays no part in this binding.
      instance.Apply(ContentManager.RegistrationNumber);
    }
    #endregion
  }
}
