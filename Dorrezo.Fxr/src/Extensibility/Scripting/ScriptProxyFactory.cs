/*
 * Wraps a script instance in a ScriptProxy exposed as IScript.
 */
namespace Dorrezo.Fxr.Extensibility.Scripting
{
	public class ScriptProxyFactory : IScriptProxyFactory
	{

		public IScript CreateProxy(object scriptInstance)
		{

			return new ScriptProxy(scriptInstance);
		}
	}
}
