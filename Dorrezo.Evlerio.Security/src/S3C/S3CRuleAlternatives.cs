/*
 * A rule text offering alternatives. Hint is another name for the inherited Text, and Mode and the
 * Alternatives list are added.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security.S3C {
    [Serializable()]
    public class S3CRuleAlternatives : S3CRuleText {

        public S3CAlternativeType Mode { get; set; }
        public String Hint { get { return Text; } set { Text = value; } }
        public List<S3CRuleAlternative> Alternatives { get; set; }

        public S3CRuleAlternatives() {
            Alternatives = new List<S3CRuleAlternative>();
        }

        /// <summary>
        /// The cast succeeds because the base Clone builds an S3CRuleAlternatives for this type.
        /// Each alternative is cloned, so source and copy share no items, and a null source list
        /// leaves the copy's empty list.
        /// </summary>
        public new S3CRuleAlternatives Clone() {
            S3CRuleAlternatives result = base.Clone() as S3CRuleAlternatives;
            result.Hint = Hint;
            result.Mode = Mode;
            if (Alternatives != null && Alternatives.Count > 0) {
                foreach (S3CRuleAlternative ra in Alternatives) {
                    result.Alternatives.Add(ra.Clone());
                }
            }
            return result;
        }

    }   // class S3CRuleAlternatives

}   // namespace Dorrezo.Evlerio.Security.S3C
