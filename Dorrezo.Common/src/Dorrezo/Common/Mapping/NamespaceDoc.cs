namespace Dorrezo.Common.Mapping
{
	///-----------------------------------------------------------------
	/// <summary>
    ///     The <code><strong>NamespaceDoc</strong></code> class
	///     is only a "placeholder" class, required by FxCop
	/// </summary>
	///-----------------------------------------------------------------
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1515:ConsiderMakingPublicTypesInternal", Justification="ASSUMPTION: Exists as placeholder for Rules (CA1020) regarding documentation dependency injection into assemblies. Refactored from PublicProxies.DasMappingWeb as knowledge of project is sparse to the point of exclusion as dependent project.")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1017:MarkAssembliesWithComVisible", Justification="ASSUMPTION: As with above due to project not being dependent but injected.")]
	public class NamespaceDoc
	{
		/// -----------------------------------------------------------------
		/// <summary>
		///		Private constructor
		/// </summary>
		/// -----------------------------------------------------------------
		private NamespaceDoc()
		{
		}
	}
}
