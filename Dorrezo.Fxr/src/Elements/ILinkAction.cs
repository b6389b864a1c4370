/*
 * A link with a Target, a link type and StartAction; Document is write-only.
 */
namespace Dorrezo.Fxr.Elements
{
    public interface ILinkAction
    {
        LinkActionType GetLinkType();
        string Target { get; set;}
        void StartAction();
        Document Document { set; }
    }
}
