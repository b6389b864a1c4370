// Stand-in for Vintasoft.Imaging.UI: WinFormsSystemClipboard, the clipboard the viewer is given.
namespace Vintasoft.Imaging.Utils
{
    public class WinFormsSystemClipboard
    {
    }
}
