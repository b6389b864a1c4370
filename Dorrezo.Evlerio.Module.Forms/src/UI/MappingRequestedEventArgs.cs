/*
 * Carries the name of the destination formular template for a mapping request; only code in this
 * assembly can create it, since the constructor is internal.
 */
using System;

namespace Dorrezo.Evlerio.Module.Forms.UI
{
  public class MappingRequestedEventArgs : EventArgs
  {
    private string _DestinationFormularTemplateName;

    public string DestinationFormularTemplateName
    {
      get { return _DestinationFormularTemplateName; }
    }
    internal MappingRequestedEventArgs(string destinationFormularTemplateName)
    {
      _DestinationFormularTemplateName = destinationFormularTemplateName;
    }
  }
}
