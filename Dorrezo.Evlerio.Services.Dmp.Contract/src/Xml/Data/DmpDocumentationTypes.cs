/*
 * None is 0, followed by first and follow-up pairs for each program from 1 to 14, and then the
 * four HKS types from 15 to 18. DmpDocumentationTemplate sends those four to the HKS templates and
 * every other value to the default template.
 */
namespace Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Data
{
    public enum DmpDocumentationTypes
    {
        None,
        AbFirstDocumentation,
        AbFollowupDocumentation,
        Dm1FirstDocumentation,
        Dm1FollowupDocumentation,
        Dm2FirstDocumentation,
        Dm2FollowupDocumentation,
        CopdFirstDocumentation,
        CopdFollowupDocumentation,
        BrkFirstDocumentation,
        BrkFollowupDocumentation,
        KhkFirstDocumentation,
        KhkFollowupDocumentation,
        OstFirstDocumentation,
        OstFollowupDocumentation,
        HKSD,
        HKSDEV,
        HKSND,
        HKSNDEV
    }
}
