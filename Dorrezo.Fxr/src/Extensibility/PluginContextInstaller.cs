using Dorrezo.Fxr.Foundation;
using Dorrezo.Fxr.Common.Util;

namespace Dorrezo.Fxr.Extensibility
{
	/// <summary>
	/// Specification matching <see cref="Component"/>s that can have plugins installed.
	/// </summary>
	public class PluginContextInstaller : IPluginContextInstaller
	{
		/// <summary>
		/// Initializes instance with <paramref name="specification"/> and <paramref name="installer"/>.
		/// </summary>
		/// <param name="specification"></param>
		/// <param name="installer"></param>
		public PluginContextInstaller(ISpecification<Component> specification, IPluginInstaller installer)
		{ 
			// Neither argument is checked here, so a null fails only when CanInstallOn or
			// InstallOn is called.
			_Specification = specification;
			_Installer = installer;
		}

		#region IPluginContextInstaller Members

		/// <summary>
		/// Chekcs the candidate.
		/// </summary>
		/// <param name="component"></param>
		/// <returns></returns>
		public bool CanInstallOn(Component component)
		{
			// This does not install anything. Callers are expected to check it before calling
			// InstallOn, which does not check the specification itself.
			return _Specification.IsSatisfiedBy(component);
		}

		/// <summary>
		/// Installs on the candidate.
		/// </summary>
		/// <param name="candidate"></param>
		public void InstallOn(Component candidate)
		{
			_Installer.InstallOn(candidate);
		}

		#endregion

		readonly ISpecification<Component> _Specification;
		readonly IPluginInstaller _Installer;
	}

}
