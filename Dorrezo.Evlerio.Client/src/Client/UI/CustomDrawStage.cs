/*
 * Painting phases, before and after paint or erase, for custom draw handlers.
 */
namespace Dorrezo.Evlerio.Client.UI
{
	public enum CustomDrawStage : int
	{
		PrePaint = 0,
		PostPaint = 1,
		PreErase = 2,
		PostErase = 3
	}
}
