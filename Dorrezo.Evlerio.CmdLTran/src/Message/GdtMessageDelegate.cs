/*
 * Declares a parameterless delegate type that returns nothing.
 */
namespace Dorrezo.Evlerio.CmdLTran.Message
{
	public delegate void GdtMessageDelegate();
}
