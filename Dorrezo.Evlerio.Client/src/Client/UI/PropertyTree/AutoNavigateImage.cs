/*
 * Tree node image numbers: a leaf is 0 when selected or 1 when not, and a folder is 2 when open or
 * 3 when closed.
 */
namespace Dorrezo.Evlerio.Client.UI.PropertyTree
{
   public enum AutoNavigateImage:int
   {
		UnselLeaf		= 1,
		SelLeaf			= 0,
		ClosedFolder	= 3,
		OpenFolder		= 2
	}
}
