
/*
 * Gathers every record an import reports through Notify as children of one root collection named
 * Gdt, which Message returns.
 */
namespace Dorrezo.Evlerio.DataExchange.Xdt.Gdt
{
    internal class GdtObserver : AbstractFormatter
    {
        readonly StructuredDataCollection _message = new StructuredDataCollection("Gdt", string.Empty, null, 0, false);

        public override void Notify()
        {
            // Appends rather than replaces, so children keep notification order.
            _message.AddChild(Data);
        }

        public StructuredDataCollection Message
        {
            get { return _message; }
        }

        public override void VerifyReadState()
        {
        }
    }
}
