using System.ComponentModel;
using System.Dynamic;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Common.DataContainer;

namespace Dorrezo.Evlerio.Services.Legacy.Contract.Phr {
  [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
  public delegate void DeleteEntryCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

  [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
  public delegate void DeleteEntryFilterCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
}
