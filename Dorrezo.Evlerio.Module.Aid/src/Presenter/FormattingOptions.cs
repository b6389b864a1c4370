/*
 * Per-result display formatting; it carries only a Bold flag.
 */
namespace Dorrezo.Evlerio.Module.Aid.Presenter
{
    public class FormattingOptions
    {
        public bool Bold { get; set; }
    }
}
