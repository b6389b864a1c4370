/*
 * Ten document build stages, numbered 0 to 9 in the order written, so inserting or moving one
 * renumbers every stage after it.
 */
namespace Dorrezo.Fxr.Elements.ModelBuilder
{
    public enum DocumentBuildStage
    {
        LoadFromPersistence,
        Databinding,
        InsertAutoCompleteService,
        InsertManagers,
        ApplyInterceptors,
        AttachDataShareDataContext,
        AttachDataContext,
        ApplyNonTransientPlugins,
        GenerateAndAttachScriptPlugins,
        PostBuildUp
    }
}
