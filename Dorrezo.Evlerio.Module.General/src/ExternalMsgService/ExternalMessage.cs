using System;
using Dorrezo.Evlerio.Client.Services.ExternalMsgService;

namespace Dorrezo.Evlerio.Module.General.ExternalMsgService
{
  /// <summary>
  /// Simple Nachricht für den ExternalMessageService
  /// beinhaltet eine Id für identifizierung und die eigentliche Nachricht
  /// </summary>
  internal class ExternalMessage : IExternalMessage
  {
    private Guid _Id;
    private string _Message;

    /// <summary>
    /// Konstruktor ExternalMessage
    /// Erstellt eine eindeutige Id und übernimmt die Nachricht.
    /// </summary>
    /// <param name="message">Der Stringinhalt der Nachricht</param>
    public ExternalMessage(string message)
    {
      this._Id = Guid.NewGuid();
      this._Message = message;
    }

    #region IExternalMessage Members

    /// <summary>
    /// Die Id der Nachricht
    /// </summary>
    public Guid Id
    {
      get { return this._Id; }
    }

    /// <summary>
    /// Die eindeutige Nachricht
    /// </summary>
    public string Message
    {
      get { return this._Message; }
    }
    #endregion
  }
}
