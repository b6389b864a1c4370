using System.Collections.Generic;

namespace Dorrezo.Fxr.Extensibility.Scripting
{
	/// <summary>
	/// Definition information about a method.
	/// </summary>
	public interface IScriptMethodDefinition
	{
		/// <summary>
		/// Name of the method.
		/// </summary>
		string MethodName { get; }

		/// <summary>
		/// The source code inside the method. Must be valid JScript code.
		/// </summary>
		string Code { get; }

		/// <summary>
		/// The component to which the method is designed to be applied.
		/// </summary>
		IEnumerable<IScriptPluginReciever> Recipients { get; }
	}
}
