/*
 * Builds an action that attaches one verifier to each listed form element that accepts it.
 */
using System;
using Dorrezo.Common;
using Dorrezo.Common.Validation;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Fxr.Util;

namespace Dorrezo.Fxr.Dsl.Actions
{
    [Serializable]
    public class ApplyVerifierAction : ComponentAction
    {
        public ApplyVerifierAction(IFDVerifier verifier, params string[] idsOfElements)
        {
            Guard.ArgumentNotNullOrEmptyStrings(idsOfElements, "idsOfElements");

            Specification = new ComponentTypeSpecification<FormElement>().And(
                new ComponentIdsSpecification(idsOfElements));

            ActionCode = x =>
                             {
                                 var current = x.DownCastTo<FormElement>();

                                 // A component whose cast result fails IsNotNull, or whose
                                 // CanApplyVerifier returns false, is skipped without error, so
                                 // one verifier can be aimed at mixed element kinds.
                                 if (current.IsNotNull() && current.CanApplyVerifier(verifier))
                                     current.ApplyVerifier(verifier);
                             };
        }
    }
}
