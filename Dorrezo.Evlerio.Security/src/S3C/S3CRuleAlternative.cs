/*
 * One alternative offered by a rule, a kind plus its text. Clone copies both members, so a cloned
 * rule's alternative can change without touching the source.
 */
using System;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Security.S3C {

    [DebuggerDisplay(@"S3CRuleAlternative -> Kind: {Kind}, Alternative: {Alternative}")]
    [Serializable()]
    public class S3CRuleAlternative {

        public S3CAlternatives Kind { get; set; }
        public String Alternative { get; set; }

        public S3CRuleAlternative() {
        }

        public S3CRuleAlternative Clone() {
            return new S3CRuleAlternative() {
                Alternative = Alternative,
                Kind = Kind
            };
        }

    }   // class S3CRuleAlternative

}   // namespace Dorrezo.Evlerio.Security.S3C
