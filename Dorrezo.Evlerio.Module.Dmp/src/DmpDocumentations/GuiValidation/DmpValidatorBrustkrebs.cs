/*
 * Validates a breast-cancer DMP documentation one field at a time. ValidateField maps a field name
 * to a private check, and that check returns an error message, or an empty string when the field
 * passes. Every check reads the documentation given to the constructor at call time and stores
 * nothing, so checks can run in any order and can be repeated after edits. The four event dates
 * Field10PD to Field13PD, read through null-substituting properties, drive most rules, largely
 * through the IsStdCheck helpers. IsPnp, IsFirstDocumentation and IsDocumentationPreQ42018 decide
 * which rule set applies. Within a check, later failing tests overwrite earlier messages, so the
 * last failure wins unless an early return ends the method first.
 */
using System;
using System.Text;
using Dorrezo.Common;
using Dorrezo.Evlerio.Services.Dmp.Contract;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation
{
    /// <summary>
    /// Implements IDmpValidator over one DmpDocumentationBrustkrebs. ValidateField is its only
    /// public method here, and every private Validate method is reached only through that method's
    /// switch.
    /// </summary>
    public class DmpValidatorBrustkrebs : IDmpValidator
    {
        /// <summary>
        /// Documentation read by every check. It is set once in the constructor and never
        /// reassigned, and no check in this class writes to any of its members.
        /// </summary>
        private DmpDocumentationBrustkrebs _Doc;

        /// <summary>
        /// Computes nothing. Each later ValidateField call evaluates the documentation's contents
        /// as they are at that moment, so results reflect edits made after construction.
        /// </summary>
        public DmpValidatorBrustkrebs( DmpDocumentationBrustkrebs dmpDocumentation )
        {
            _Doc = dmpDocumentation;
        }

        /// <summary>
        /// True when Field10PD or Field11PD is defined with no unknown parts and neither Field12PD
        /// nor Field13PD is defined. Example: a complete Field10PD with the other three empty gives
        /// true, and adding any Field12PD value turns it false. Because Field12PD and Field13PD
        /// must be undefined, a true result here excludes IsStdCheck3, IsStdCheck4 and IsStdCheck5.
        /// </summary>
        private bool IsStdCheck1()
        {
            if ( ( Field10PD.IsDefined && !Field10PD.HasUnknownParts ) || ( Field11PD.IsDefined && !Field11PD.HasUnknownParts ) )
            {
                if ( !Field12PD.IsDefined && !Field13PD.IsDefined )
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True when Field10PD or Field11PD is complete, Field12PD is complete, and either
        /// Field10PD equals Field12PD or Field11PD lies after Field12PD. Either comparison alone is
        /// enough. Field13PD is never read here, so this can be true together with IsStdCheck3 or
        /// IsStdCheck5.
        /// </summary>
        private bool IsStdCheck2()
        {
            if ( ( Field10PD.IsDefined && !Field10PD.HasUnknownParts ) || ( Field11PD.IsDefined && !Field11PD.HasUnknownParts ) )
            {
                if ( Field12PD.IsDefined && !Field12PD.HasUnknownParts )
                {
                    if ( Field10PD.DateTime == Field12PD.DateTime || Field11PD.DateTime > Field12PD.DateTime )
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// True when Field10PD or Field11PD is complete and Field13PD is complete as well. Callers
        /// treat a true result as a reason to drop the requirement they are testing.
        /// </summary>
        private bool IsStdCheck3()
        {
            if ( ( Field10PD.IsDefined && !Field10PD.HasUnknownParts ) || ( Field11PD.IsDefined && !Field11PD.HasUnknownParts ) )
            {
                if ( Field13PD.IsDefined && !Field13PD.HasUnknownParts )
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True only when Field12PD is the single defined date of the four. It does not ask whether
        /// Field12PD has unknown parts.
        /// </summary>
        private bool IsStdCheck4()
        {
            if ( !Field10PD.IsDefined && !Field11PD.IsDefined && !Field13PD.IsDefined && Field12PD.IsDefined )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True whenever Field12PD and Field13PD are both defined, whatever Field10PD and Field11PD
        /// hold and whether any of the dates has unknown parts.
        /// </summary>
        private bool IsStdCheck5()
        {
            if ( Field12PD.IsDefined && Field13PD.IsDefined )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Rule base for documents not flagged as first documentation: true when
        /// EEW_EinschreibungWegen is set to Primärtumors or KontralateralenBrustkrebses. It is
        /// false when the enrolment reason is unset or holds any other value.
        /// </summary>
        private bool FdIsStdCheck1()
        {
            if ( _Doc.EEW_EinschreibungWegen.HasValue )
            {
                if ( _Doc.EEW_EinschreibungWegen.Value == DmpBK_EEW_EinschreibungWegen.Primärtumors )
                {
                    return true;
                }
                if ( _Doc.EEW_EinschreibungWegen.Value == DmpBK_EEW_EinschreibungWegen.KontralateralenBrustkrebses )
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Checks Field10PD. The tests run in sequence and each may overwrite res, so when several
        /// fail the last one's message is returned. A final block runs only if nothing failed; it
        /// can add a ten-year age message and then withdraw it again.
        /// </summary>
        private string ValidateEin_ErstmanPrimaerTumor()
        {
            string res = string.Empty;

            // IsPnp is compared with true, so a null IsPnp is checked like a non-Pnp document.
            if ( _Doc.IsPnp == true )
            {
                return res;
            }

            // With the other three dates empty, Field10PD is the only date and must be present,
            // fully known and not after SignatureDate. The else-if chain reports only the first
            // condition that fails.
            if ( !Field11PD.IsDefined && !Field12PD.IsDefined && !Field13PD.IsDefined )
            {
                if ( !Field10PD.IsDefined )
                {
                    // Wert muss angegeben werden.
                    res = SR.ValMsg_NotSet;
                }
                else if ( Field10PD.HasUnknownParts )
                {
                    res = "Das Datum muss im format TT.MM.JJJJ angegeben werden.";
                }
                else if ( _Doc.SignatureDate.HasValue )
                {
                    if ( Field10PD.DateTime > _Doc.SignatureDate.Value )
                    {
                        res = "Das Datum muss kleiner oder gleich dem Erstellungsdatum sein.";
                    }
                }
            }

            // The ordering rules depend on the documentation version. In both versions Field10PD
            // may not lie after the other defined dates, and a later failing comparison replaces
            // an earlier message.
            if ( Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ42018( _Doc ) )
            {
                if ( Field10PD.IsDefined )
                {
                    if ( ( Field11PD.IsDefined || Field12PD.IsDefined || Field13PD.IsDefined ) )
                    {
                        if ( Field11PD.IsDefined )
                        {
                            if ( !( Field10PD.DateTime <= Field11PD.DateTime ) )
                            {
                                res = "Das Datum muss kleiner oder gleich der Angabe im Feld \"Manifestation eine kontralateralen Brustkrebses\" sein.";
                            }
                        }

                        if ( Field12PD.IsDefined )
                        {
                            if ( !( Field10PD.DateTime <= Field12PD.DateTime ) )
                            {
                                res = "Das Datum muss kleiner oder gleich der Angabe im Feld \"Lokoregionäres Rezidiv\" sein.";
                            }
                        }

                        // In the older rule set a defined Field13PD is not compared with
                        // Field10PD. Instead, Field10PD is then bounded by SignatureDate.
                        if ( _Doc.SignatureDate.HasValue && Field13PD.IsDefined )
                        {
                            if ( !( Field10PD.DateTime <= _Doc.SignatureDate ) )
                            {
                                res = "Das Datum muss kleiner oder gleich dem Erstellungsdatum sein.";
                            }
                        }
                    }
                }
            }
            else
            {
                // Newer rule set: Field10PD must not be after Field11PD, Field12PD or Field13PD.
                // Example: with Field10PD after both Field11PD and Field13PD, the Field13PD
                // message is returned, because it is assigned last.
                if ( Field10PD.IsDefined )
                {
                    if ( ( Field11PD.IsDefined || Field12PD.IsDefined || Field13PD.IsDefined ) )
                    {
                        if ( Field11PD.IsDefined )
                        {
                            if ( !( Field10PD.DateTime <= Field11PD.DateTime ) )
                            {
                                res = "Das Datum muss kleiner oder gleich der Angabe im Feld \"Kontralateraler Brustkrebs Datum der histologischen Sicherung\" sein.";
                            }
                        }

                        if ( Field12PD.IsDefined )
                        {
                            if ( !( Field10PD.DateTime <= Field12PD.DateTime ) )
                            {
                                res = "Das Datum muss kleiner oder gleich der Angabe im Feld \"Lokoregionäres Rezidiv Datum der histologischen Sicherung\" sein.";
                            }
                        }

                        if ( Field13PD.IsDefined )
                        {
                            if ( !( Field10PD.DateTime <= Field13PD.DateTime ) )
                            {
                                res = "Das Datum muss kleiner oder gleich der Angabe im Feld \"Fernmetastasen Datum der diagnostischen Sicherung von Fernmetastasen\" sein.";
                            }
                        }

                    }
                }
            }

            // Tests the raw texts rather than the PartialDates. With texts only in Field10 and
            // Field13, Field10PD needs DefinedYear, and once it has one it must not be after
            // SignatureDate.
            if ( !string.IsNullOrEmpty( Field10Str ) && !string.IsNullOrEmpty( Field13Str ) && string.IsNullOrEmpty( Field11Str ) && string.IsNullOrEmpty( Field12Str ) )
            {
                if ( !Field10PD.DefinedYear )
                {
                    res = "Das Jahr muss angegeben werden.";
                }
                else
                {
                    if ( _Doc.SignatureDate.HasValue )
                    {
                        if ( Field10PD.DateTime > _Doc.SignatureDate.Value )
                        {
                            res = "Das Datum muss kleiner oder gleich dem Erstellungsdatum sein.";
                        }
                    }
                }
            }

            // When Field13PD is defined, each other defined date needs DefinedYear and must not be
            // after SignatureDate; if none of them is defined, a message asks for at least one.
            // Each message names the failing field, and the Field12PD message wins when several
            // fail.
            if ( Field13PD.IsDefined == true )
            {
                if ( ( Field10PD.IsDefined == true ) || ( Field11PD.IsDefined == true ) || ( Field12PD.IsDefined == true ) )
                {
                    if ( Field10PD.IsDefined == true )
                    {
                        if ( Field10PD.DefinedYear == false )
                        {
                            res = "Das Feld \"Primärtumor Datum der histologischen Sicherung\" muss angegeben werden.";
                        }
                        else
                        {
                            if ( _Doc.SignatureDate.HasValue )
                            {
                                if ( Field10PD.DateTime > _Doc.SignatureDate.Value )
                                {
                                    res = "Das Datum muss kleiner oder gleich dem Erstellungsdatum sein.";
                                }
                            }
                        }
                    }
                    if ( Field11PD.IsDefined == true )
                    {
                        if ( Field11PD.DefinedYear == false )
                        {
                            res = "Das Feld \"Manifestation eine kontralateralen Brustkrebses\" muss angegeben werden.";
                        }
                        else
                        {
                            if ( _Doc.SignatureDate.HasValue )
                            {
                                if ( Field11PD.DateTime > _Doc.SignatureDate.Value )
                                {
                                    res = "Das Datum im Feld \"Manifestation eine kontralateralen Brustkrebses\" muss kleiner oder gleich dem Erstellungsdatum sein.";
                                }
                            }
                        }
                    }
                    if ( Field12PD.IsDefined == true )
                    {
                        if ( Field12PD.DefinedYear == false )
                        {
                            res = "Das Feld \"Lokoregionäres Rezidiv\" muss angegeben werden.";
                        }
                        else
                        {
                            if ( _Doc.SignatureDate.HasValue )
                            {
                                if ( Field12PD.DateTime > _Doc.SignatureDate.Value )
                                {
                                    res = "Das Datum im Feld \"Lokoregionäres Rezidiv\" muss kleiner oder gleich dem Erstellungsdatum sein.";
                                }
                            }
                        }
                    }
                }
                else
                {
                    res = "In den Feldern \"Primärtumor Datum der histologischen Sicherung\" und/oder \"Kontralateraler Brustkrebs Datum der histologischen Sicherung\" und/oder \"Lokoregionäres Rezidiv Datum der histologischen Sicherung\" muss eine Angabe erfolgen.";
                }
            }

            // Age window. It runs only when every earlier test passed, so anything it sets or
            // clears cannot hide a real ordering or presence message.
            if ( res == string.Empty )
            {
                // A MinValue signature is skipped just like a missing one. AddYears(-10) on
                // DateTime.MinValue would throw an ArgumentOutOfRangeException.
                if ( _Doc.SignatureDate.HasValue && _Doc.SignatureDate != System.DateTime.MinValue )
                {
                    if ( Field10PD.IsDefined == true && Field10PD.HasUnknownParts == false )
                    {
                        DateTime TenYears = _Doc.SignatureDate.Value;
                        // The lower bound is SignatureDate minus ten years. A signature on some
                        // day in year Y gives a bound on the same day and month in year Y minus
                        // 10; AddYears turns 29 February into 28 February when the target year is
                        // not a leap year.
                        DateTime BefTenYears = TenYears.AddYears( -10 );
                        // Fires only for a Field10PD strictly before the bound. A date on the
                        // bound, between the bound and the signature, or at or after the signature
                        // passes this test.
                        if ( ( Field10PD.DateTime < TenYears ) && !( Field10PD.DateTime >= BefTenYears ) )
                        {
                            // Das Datum darf höchsten 10 Jahre zurück liegen
                            res = "Das Datum darf höchsten 10 Jahre zurück liegen (gemessen am Erstellungsdatum).";
                        }

                        // Because res was empty before this block, clearing it only withdraws the
                        // age message. A complete Field11PD or Field12PD inside the ten-year
                        // window lets an older Field10PD pass.
                        if ( ( Field11PD.IsDefined == true ) && ( Field11PD.HasUnknownParts == false ) &&
                            ( Field11PD.DateTime < TenYears ) && ( Field11PD.DateTime >= BefTenYears ) )
                        {
                            res = string.Empty;
                        }

                        if ( ( Field12PD.IsDefined == true ) && ( Field12PD.HasUnknownParts == false ) &&
                            ( Field12PD.DateTime < TenYears ) && ( Field12PD.DateTime >= BefTenYears ) )
                        {
                            res = string.Empty;
                        }
                    }
                }

                // With Field13PD defined, any other date that has DefinedYear also withdraws the
                // age message, so the window is then not enforced.
                if ( Field13PD.IsDefined == true )
                {
                    if ( ( ( Field10PD.IsDefined == true ) && ( Field10PD.DefinedYear == true ) ) ||
                        ( ( Field11PD.IsDefined == true ) && ( Field11PD.DefinedYear == true ) ) ||
                        ( ( Field12PD.IsDefined == true ) && ( Field12PD.DefinedYear == true ) ) )
                    {
                        res = string.Empty;
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Checks Field11PD along the same lines as the Field10PD check. It additionally requires
        /// Field11PD not to lie before Field10PD, and it uses an age window of five years and six
        /// months instead of ten years.
        /// </summary>
        private string ValidateEin_ManifestKolatBrustkrebs()
        {
            string res = string.Empty;

            if ( _Doc.IsPnp == true )
            {
                return res;
            }

            // With Field11PD as the only date, it must be present, fully known and not after
            // SignatureDate. The first condition that fails supplies the message.
            if ( !Field10PD.IsDefined && !Field12PD.IsDefined && !Field13PD.IsDefined )
            {
                if ( !Field11PD.IsDefined )
                {
                    // Wert muss angegeben werden.
                    res = SR.ValMsg_NotSet;
                }
                else if ( Field11PD.HasUnknownParts )
                {
                    res = "Das Datum muss im format TT.MM.JJJJ angegeben werden.";
                }
                else if ( _Doc.SignatureDate.HasValue )
                {
                    if ( Field11PD.DateTime > _Doc.SignatureDate.Value )
                    {
                        res = "Das Datum muss kleiner oder gleich dem Erstellungsdatum sein.";
                    }
                }
            }

            // With Field11PD and Field13PD as the only defined dates, Field11PD needs DefinedYear
            // and then must not be after SignatureDate.
            if ( Field11PD.IsDefined && Field13PD.IsDefined && !Field10PD.IsDefined && !Field12PD.IsDefined )
            {
                if ( !Field11PD.DefinedYear )
                {
                    res = "Das Jahr muss angegeben werden.";
                }
                else
                {
                    if ( _Doc.SignatureDate.HasValue )
                    {
                        if ( Field11PD.DateTime > _Doc.SignatureDate.Value )
                        {
                            res = "Das Datum muss kleiner oder gleich dem Erstellungsdatum sein.";
                        }
                    }
                }
            }
            // Same per-date year and signature tests as in the Field10PD check when Field13PD is
            // defined. If several fail, the Field12PD message is the one kept.
            if ( Field13PD.IsDefined == true )
            {
                if ( ( Field10PD.IsDefined == true ) || ( Field11PD.IsDefined == true ) || ( Field12PD.IsDefined == true ) )
                {
                    if ( Field10PD.IsDefined == true )
                    {
                        if ( Field10PD.DefinedYear == false )
                        {
                            res = "Das Feld \"Primärtumor Datum der histologischen Sicherung\" muss angegeben werden.";
                        }
                        else
                        {
                            if ( _Doc.SignatureDate.HasValue )
                            {
                                if ( Field10PD.DateTime > _Doc.SignatureDate.Value )
                                {
                                    res = "Das Datum im Feld \"Primärtumor Datum der histologischen Sicherung\" muss kleiner oder gleich dem Erstellungsdatum sein.";
                                }
                            }
                        }
                    }
                    if ( Field11PD.IsDefined == true )
                    {
                        if ( Field11PD.DefinedYear == false )
                        {
                            res = "Das Feld \"Manifestation eines kontralateralen Brustkrebses\" muss angegeben werden.";
                        }
                        else
                        {
                            if ( _Doc.SignatureDate.HasValue )
                            {
                                if ( Field11PD.DateTime > _Doc.SignatureDate.Value )
                                {
                                    res = "Das Datum muss kleiner oder gleich dem Erstellungsdatum sein.";
                                }
                            }
                        }
                    }
                    if ( Field12PD.IsDefined == true )
                    {
                        if ( Field12PD.DefinedYear == false )
                        {
                            res = "Das Feld \"Lokoregionäres Rezidiv\" muss angegeben werden.";
                        }
                        else
                        {
                            if ( _Doc.SignatureDate.HasValue )
                            {
                                if ( Field12PD.DateTime > _Doc.SignatureDate.Value )
                                {
                                    res = "Das Datum im Feld \"Lokoregionäres Rezidiv\" muss kleiner oder gleich dem Erstellungsdatum sein.";
                                }
                            }
                        }
                    }
                }
                else
                {
                    res = "In den Feldern \"Primärtumor Datum der histologischen Sicherung\" und/oder \"Kontralateraler Brustkrebs Datum der histologischen Sicherung\" und/oder \"Lokoregionäres Rezidiv Datum der histologischen Sicherung\" muss eine Angabe erfolgen.";
                }
            }
            // A Field11PD earlier than Field10PD gives the ordering message. Only otherwise is
            // Field11PD bounded by SignatureDate.
            if ( Field11PD.IsDefined == true && Field10PD.IsDefined == true )
            {
                if ( Field11PD.DateTime < Field10PD.DateTime )
                {
                    res = "Das Datum muss größer oder gleich der Angabe im Feld \"Primärtumor Datum der histologischen Sicherung\" sein";
                }
                else
                {
                    if ( _Doc.SignatureDate.HasValue )
                    {
                        if ( Field11PD.DateTime > _Doc.SignatureDate.Value )
                        {
                            res = "Das Datum muss kleiner oder gleich dem Erstellungsdatum sein.";
                        }
                    }
                }
            }
            // Field11PD is bounded by SignatureDate again when Field12PD or Field13PD is defined,
            // so this signature message can replace an earlier year or field message.
            if ( Field11PD.IsDefined == true && Field12PD.IsDefined == true )
            {
                if ( _Doc.SignatureDate.HasValue )
                {
                    if ( Field11PD.DateTime > _Doc.SignatureDate.Value )
                    {
                        res = "Das Datum muss kleiner oder gleich dem Erstellungsdatum sein.";
                    }
                }
            }
            if ( Field11PD.IsDefined == true && Field13PD.IsDefined == true )
            {
                if ( _Doc.SignatureDate.HasValue )
                {
                    if ( Field11PD.DateTime > _Doc.SignatureDate.Value )
                    {
                        res = "Das Datum muss kleiner oder gleich dem Erstellungsdatum sein.";
                    }
                }
            }
            // With all four dates defined, the Field10PD ordering test is repeated last, so an
            // ordering failure replaces any signature message set above. Its wording differs from
            // the earlier one only by a final period.
            if ( Field11PD.IsDefined == true && Field10PD.IsDefined == true && Field12PD.IsDefined == true && Field13PD.IsDefined == true )
            {
                if ( Field11PD.DateTime < Field10PD.DateTime )
                {
                    res = "Das Datum muss größer oder gleich der Angabe im Feld \"Primärtumor Datum der histologischen Sicherung\" sein.";
                }
                else
                {
                    if ( _Doc.SignatureDate.HasValue )
                    {
                        if ( Field11PD.DateTime > _Doc.SignatureDate.Value )
                        {
                            res = "Das Datum muss kleiner oder gleich dem Erstellungsdatum sein.";
                        }
                    }
                }
            }

            // Age window, run only when nothing above failed. It has the same structure as the
            // ten-year window in the Field10PD check.
            if ( res == string.Empty )
            {
                if ( _Doc.SignatureDate.HasValue && _Doc.SignatureDate != System.DateTime.MinValue )
                {
                    if ( Field11PD.IsDefined == true && Field11PD.HasUnknownParts == false )
                    {
                        DateTime KontraPrimaer = _Doc.SignatureDate.Value;
                        // The bound is SignatureDate minus five years, then minus six months. A
                        // signature in September of year Y gives a bound in March of year Y minus
                        // 5, with AddMonths moving the day to the last day of the month when
                        // needed.
                        DateTime Before5y_5m = KontraPrimaer.AddYears( -5 ).AddMonths( -6 );
                        if ( ( Field11PD.DateTime < KontraPrimaer ) && !( Field11PD.DateTime >= Before5y_5m ) )
                        {
                            res = "Das Datum darf höchsten 5,5 Jahre zurück liegen (gemessen am Erstellungsdatum).";
                        }

                        // A complete Field10PD or Field12PD inside the window withdraws the age
                        // message set just above.
                        if ( ( Field10PD.IsDefined == true ) && ( Field10PD.HasUnknownParts == false ) &&
                            ( Field10PD.DateTime < KontraPrimaer ) && ( Field10PD.DateTime >= Before5y_5m ) )
                        {
                            res = string.Empty;
                        }

                        if ( ( Field12PD.IsDefined == true ) && ( Field12PD.HasUnknownParts == false ) &&
                            ( Field12PD.DateTime < KontraPrimaer ) && ( Field12PD.DateTime >= Before5y_5m ) )
                        {
                            res = string.Empty;
                        }
                    }
                }

                // As in the Field10PD check, a defined Field13PD together with DefinedYear on any
                // date withdraws the age message.
                if ( Field13PD.IsDefined == true )
                {
                    if ( ( ( Field10PD.IsDefined == true ) && ( Field10PD.DefinedYear == true ) ) ||
                        ( ( Field11PD.IsDefined == true ) && ( Field11PD.DefinedYear == true ) ) ||
                        ( ( Field12PD.IsDefined == true ) && ( Field12PD.DefinedYear == true ) ) )
                    {
                        res = string.Empty;
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Checks Field12PD. It must be present when it is the only date, not before Field10PD or
        /// Field11PD, not after Field13PD or SignatureDate, and within five and a half years of
        /// SignatureDate unless Field10PD or Field11PD lies in that window.
        /// </summary>
        private string ValidateEin_LokoregionaeresRezidiv()
        {
            string res = string.Empty;

            if ( _Doc.IsPnp == true )
            {
                return res;
            }

            if ( !Field10PD.IsDefined && !Field11PD.IsDefined && !Field13PD.IsDefined )
            {
                if ( !Field12PD.IsDefined )
                {
                    // Wert muss angegeben werden.
                    res = SR.ValMsg_NotSet;
                }
                else if ( Field12PD.HasUnknownParts )
                {
                    res = "Das Datum muss im format TT.MM.JJJJ angegeben werden.";
                }
                else if ( _Doc.SignatureDate.HasValue )
                {
                    if ( Field12PD.DateTime > _Doc.SignatureDate.Value )
                    {
                        res = "Das Datum muss kleiner oder gleich dem Erstellungsdatum sein.";
                    }
                }
            }


            // With only Field12PD and Field13PD defined, Field12PD needs DefinedYear and then must
            // not be after SignatureDate.
            if ( Field12PD.IsDefined == true && Field13PD.IsDefined == true && Field10PD.IsDefined == false && Field11PD.IsDefined == false )
            {
                if ( Field12PD.DefinedYear == false )
                {
                    res = "Das Jahr muss angegeben werden.";
                }
                else
                {
                    if ( _Doc.SignatureDate.HasValue )
                    {
                        if ( Field12PD.DateTime > _Doc.SignatureDate.Value )
                        {
                            res = "Das Datum muss kleiner oder gleich dem Erstellungsdatum sein.";
                        }
                    }
                }
            }
            // Same year and signature tests for each defined date as in the other date checks when
            // Field13PD is defined. If none of the other three dates is defined, the request for
            // at least one of them is reported.
            if ( Field13PD.IsDefined == true )
            {
                if ( ( Field10PD.IsDefined == true ) || ( Field11PD.IsDefined == true ) || ( Field12PD.IsDefined == true ) )
                {
                    if ( Field10PD.IsDefined == true )
                    {
                        if ( Field10PD.DefinedYear == false )
                        {
                            res = "Das Feld \"Primärtumor Datum der histologischen Sicherung\" muss angegeben werden.";
                        }
                        else
                        {
                            if ( _Doc.SignatureDate.HasValue )
                            {
                                if ( Field10PD.DateTime > _Doc.SignatureDate.Value )
                                {
                                    res = "Das Datum im Feld \"Primärtumor Datum der histologischen Sicherung\" muss kleiner oder gleich dem Erstellungsdatum sein.";
                                }
                            }
                        }
                    }
                    if ( Field11PD.IsDefined == true )
                    {
                        if ( Field11PD.DefinedYear == false )
                        {
                            res = "Das Feld \"Manifestation eine kontralateralen Brustkrebses\" muss angegeben werden.";
                        }
                        else
                        {
                            if ( _Doc.SignatureDate.HasValue )
                            {
                                if ( Field11PD.DateTime > _Doc.SignatureDate.Value )
                                {
                                    res = "Das Datum im Feld \"Manifestation eine kontralateralen Brustkrebses\" muss kleiner oder gleich dem Erstellungsdatum sein.";
                                }
                            }
                        }
                    }
                    if ( Field12PD.IsDefined == true )
                    {
                        if ( Field12PD.DefinedYear == false )
                        {
                            res = "Das Feld muss angegeben werden.";
                        }
                        else
                        {
                            if ( _Doc.SignatureDate.HasValue )
                            {
                                if ( Field12PD.DateTime > _Doc.SignatureDate.Value )
                                {
                                    res = "Das Datum muss kleiner oder gleich dem Erstellungsdatum sein.";
                                }
                            }
                        }
                    }
                }
                else
                {
                    res = "In den Feldern \"Primärtumor Datum der histologischen Sicherung\" und/oder \"Kontralateraler Brustkrebs Datum der histologischen Sicherung\" und/oder \"Lokoregionäres Rezidiv Datum der histologischen Sicherung\" muss eine Angabe erfolgen.";
                }
            }
            // Ordering against the earlier dates: Field12PD before Field10PD, or before Field11PD,
            // gives an ordering message, and otherwise Field12PD is bounded by SignatureDate. The
            // Field11PD test runs second, so its message replaces a Field10PD one.
            if ( Field12PD.IsDefined == true && Field10PD.IsDefined == true )
            {
                if ( Field12PD.DateTime < Field10PD.DateTime )
                {
                    res = "Das Datum muss größer oder gleich der Angabe im Feld \"Primärtumor Datum der histologischen Sicherung\" sein";
                }
                else
                {
                    if ( _Doc.SignatureDate.HasValue )
                    {
                        if ( Field12PD.DateTime > _Doc.SignatureDate.Value )
                        {
                            res = "Das Datum muss kleiner oder gleich dem Erstellungsdatum sein.";
                        }
                    }
                }
            }
            if ( Field12PD.IsDefined == true && Field11PD.IsDefined == true )
            {
                if ( Field12PD.DateTime < Field11PD.DateTime )
                {
                    res = "Das Datum muss größer oder gleich der Angabe im Feld \"Kontralateraler Brustkrebs Datum der histologischen Sicherung\" sein";
                }
                else
                {
                    if ( _Doc.SignatureDate.HasValue )
                    {
                        if ( Field12PD.DateTime > _Doc.SignatureDate.Value )
                        {
                            res = "Das Datum muss kleiner oder gleich dem Erstellungsdatum sein.";
                        }
                    }
                }
            }
            // With Field13PD defined, Field12PD is bounded by SignatureDate once more, which can
            // replace a year message set above.
            if ( Field12PD.IsDefined == true && Field13PD.IsDefined == true )
            {
                if ( _Doc.SignatureDate.HasValue )
                {
                    if ( Field12PD.DateTime > _Doc.SignatureDate.Value )
                    {
                        res = "Das Datum muss kleiner oder gleich dem Erstellungsdatum sein.";
                    }
                }
            }
            // With all four dates defined, the Field10PD ordering test runs again and replaces the
            // Field11PD result. Example: a Field12PD before both Field10PD and Field11PD ends with
            // the Field10PD message.
            if ( Field12PD.IsDefined == true && Field10PD.IsDefined == true && Field11PD.IsDefined == true && Field13PD.IsDefined == true )
            {
                if ( Field12PD.DateTime < Field10PD.DateTime )
                {
                    res = "Das Datum muss größer oder gleich der Angabe im Feld \"Primärtumor Datum der histologischen Sicherung\" sein.";
                }
                else
                {
                    if ( _Doc.SignatureDate.HasValue )
                    {
                        if ( Field12PD.DateTime > _Doc.SignatureDate.Value )
                        {
                            res = "Das Datum muss kleiner oder gleich dem Erstellungsdatum sein.";
                        }
                    }
                }
            }
            // Runs after every other presence and ordering test, so a Field12PD after Field13PD
            // always reports the Field13PD ordering message.
            if ( Field12PD.IsDefined == true && Field13PD.IsDefined == true && Field12PD.DateTime > Field13PD.DateTime )
            {
                res = "Das Datum muss kleiner oder gleich der Angabe im Feld \"Fernmetastasen Datum der diagnostischen Sicherung von Fernmetastasen\" sein";
            }

            // Age window with the same bound and withdrawal rules as in the Field11PD check, here
            // applied to Field12PD.
            if ( res == string.Empty )
            {
                if ( _Doc.SignatureDate.HasValue && _Doc.SignatureDate != System.DateTime.MinValue )
                {
                    if ( Field12PD.IsDefined == true && Field12PD.HasUnknownParts == false )
                    {
                        DateTime LokoregionaeQRez = _Doc.SignatureDate.Value;
                        // Same arithmetic as the Field11PD window: five years back, then six more
                        // months.
                        DateTime Before5y_5m = LokoregionaeQRez.AddYears( -5 ).AddMonths( -6 );
                        if ( ( Field12PD.DateTime < LokoregionaeQRez ) && !( Field12PD.DateTime >= Before5y_5m ) )
                        {
                            res = "Das Datum darf höchsten 5,5 Jahre zurück liegen (gemessen am Erstellungsdatum).";
                        }

                        // A complete Field10PD or Field11PD inside the window withdraws the age
                        // message set just above.
                        if ( ( Field10PD.IsDefined == true ) && ( Field10PD.HasUnknownParts == false ) &&
                            ( Field10PD.DateTime < LokoregionaeQRez ) && ( Field10PD.DateTime >= Before5y_5m ) )
                        {
                            res = string.Empty;
                        }

                        if ( ( Field11PD.IsDefined == true ) && ( Field11PD.HasUnknownParts == false ) &&
                            ( Field11PD.DateTime < LokoregionaeQRez ) && ( Field11PD.DateTime >= Before5y_5m ) )
                        {
                            res = string.Empty;
                        }
                    }
                }

                // A defined Field13PD together with DefinedYear on any date withdraws the age
                // message, as in the other date checks.
                if ( Field13PD.IsDefined == true )
                {
                    if ( ( ( Field10PD.IsDefined == true ) && ( Field10PD.DefinedYear == true ) ) ||
                        ( ( Field11PD.IsDefined == true ) && ( Field11PD.DefinedYear == true ) ) ||
                        ( ( Field12PD.IsDefined == true ) && ( Field12PD.DefinedYear == true ) ) )
                    {
                        res = string.Empty;
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Checks Field13PD. Unlike the other three date checks, it has no rule that the field is
        /// required when it stands alone and no age window. It tests the other dates' years, the
        /// bound by SignatureDate and the order against Field12PD.
        /// </summary>
        private string ValidateEin_FernmetastErstGesichert()
        {
            string res = string.Empty;

            if ( _Doc.IsPnp == true )
            {
                return res;
            }

            // The format message appears only when Field10PD, Field11PD and Field12PD are all
            // defined with unknown parts and Field13PD is missing or also has unknown parts.
            if ( ( Field10PD.IsDefined == true ) && ( Field10PD.HasUnknownParts == true ) &&
                ( Field11PD.IsDefined == true ) && ( Field11PD.HasUnknownParts == true ) &&
                ( Field12PD.IsDefined == true ) && ( Field12PD.HasUnknownParts == true ) )
            {
                if ( ( Field13PD.IsDefined == false ) || ( Field13PD.HasUnknownParts == true ) )
                {
                    res = "Das Datum muss im format TT.MM.JJJJ angegeben werden.";
                }
            }

            // A defined Field13PD needs at least one other defined date. Only the first defined of
            // Field10PD, Field11PD and Field12PD, in that order, is tested for DefinedYear. The
            // SignatureDate test that follows can overwrite a year message.
            if ( Field13PD.IsDefined == true )
            {
                if ( ( Field10PD.IsDefined == true ) || ( Field11PD.IsDefined == true ) || ( Field12PD.IsDefined == true ) )
                {
                    if ( Field10PD.IsDefined == true )
                    {
                        if ( Field10PD.DefinedYear == false )
                        {
                            res = "Das Feld \"Primärtumor Datum der histologischen Sicherung\" erfordert mehr Angaben.";
                        }
                    }
                    else if ( Field11PD.IsDefined == true )
                    {
                        if ( Field11PD.DefinedYear == false )
                        {
                            res = "Das Feld \"Kontralateraler Brustkrebs Datum der histologischen Sicherung\" erfordert mehr Angaben.";
                        }
                    }
                    else if ( Field12PD.IsDefined == true )
                    {
                        if ( Field12PD.DefinedYear == false )
                        {
                            res = "Das Feld \"Lokoregionäres Rezidiv Datum der histologischen Sicherung\" erfordert mehr Angaben.";
                        }
                    }
                    if ( _Doc.SignatureDate.HasValue )
                    {
                        if ( Field13PD.DateTime > _Doc.SignatureDate.Value )
                        {
                            res = "Das Datum muss kleiner oder gleich dem Erstellungsdatum sein.";
                        }
                    }
                }
                else
                {
                    res = "In den Feldern \"Primärtumor Datum der histologischen Sicherung\" und/oder \"Kontralateraler Brustkrebs Datum der histologischen Sicherung\" und/oder \"Lokoregionäres Rezidiv Datum der histologischen Sicherung\" muss eine Angabe erfolgen.";
                }
            }
            if ( Field13PD.IsDefined == true && Field10PD.IsDefined == true )
            {
                if ( _Doc.SignatureDate.HasValue )
                {
                    if ( Field13PD.DateTime > _Doc.SignatureDate.Value )
                    {
                        res = "Das Datum muss kleiner oder gleich dem Erstellungsdatum sein.";
                    }
                }
            }
            if ( Field13PD.IsDefined == true && Field11PD.IsDefined == true )
            {
                if ( _Doc.SignatureDate.HasValue )
                {
                    if ( Field13PD.DateTime > _Doc.SignatureDate.Value )
                    {
                        res = "Das Datum muss kleiner oder gleich dem Erstellungsdatum sein.";
                    }
                }
            }
            if ( Field13PD.IsDefined == true && Field12PD.IsDefined == true )
            {
                if ( _Doc.SignatureDate.HasValue )
                {
                    if ( Field13PD.DateTime > _Doc.SignatureDate.Value )
                    {
                        res = "Das Datum muss kleiner oder gleich dem Erstellungsdatum sein.";
                    }
                }
            }
            if ( Field13PD.IsDefined == true && Field10PD.IsDefined == true && Field11PD.IsDefined == true && Field12PD.IsDefined == true )
            {
                if ( _Doc.SignatureDate.HasValue )
                {
                    if ( Field13PD.DateTime > _Doc.SignatureDate.Value )
                    {
                        res = "Das Datum muss kleiner oder gleich dem Erstellungsdatum sein.";
                    }
                }
            }
            // Runs last, so a Field13PD before Field12PD replaces any earlier message with the
            // Field12PD ordering message.
            if ( Field12PD.IsDefined == true && Field13PD.IsDefined == true && Field13PD.DateTime < Field12PD.DateTime )
            {
                res = "Das Datum muss größer oder gleich der Angabe im Feld \"Lokoregionäres Rezidiv Datum der histologischen Sicherung\" sein";
            }
            return res;
        }

        /// <summary>
        /// Requires Ana_BetroffeneBrust for non-Pnp documents when IsStdCheck1 or IsStdCheck2
        /// holds. A true IsStdCheck3, IsStdCheck4 or IsStdCheck5 makes the field pass at once.
        /// </summary>
        private string ValidateAna_BetroffeneBrust()
        {
            string res = string.Empty;
            // IsPnp != true treats a null IsPnp as non-Pnp, so the checks run; a Pnp document
            // always passes.
            if ( _Doc.IsPnp != true )
            {
                if ( this.IsStdCheck1() == true )
                {
                    if ( _Doc.Ana_BetroffeneBrust.IsSet == false )
                    {
                        res = SR.ValMsg_NotSet;
                    }
                }
                if ( this.IsStdCheck2() == true )
                {
                    if ( _Doc.Ana_BetroffeneBrust.IsSet == false )
                    {
                        res = SR.ValMsg_NotSet;
                    }
                }
                // The early returns cancel a message from IsStdCheck2 when IsStdCheck3 or
                // IsStdCheck5 also holds, for example when Field10PD, Field12PD and Field13PD are
                // all complete. A message from IsStdCheck1 always survives, because IsStdCheck1
                // excludes checks 3 to 5.
                if ( this.IsStdCheck3() == true )
                {
                    return string.Empty;
                }
                if ( this.IsStdCheck4() == true )
                {
                    return string.Empty;
                }
                if ( this.IsStdCheck5() == true )
                {
                    return string.Empty;
                }
            }

            return res;
        }

        /// <summary>
        /// Same IsStdCheck pattern as Ana_BetroffeneBrust. In addition, a Pnp document always needs
        /// the treatment status.
        /// </summary>
        private string ValidateAna_AktBehandStatusOpVorgehen()
        {
            string res = string.Empty;
            // IsPnp == false is false for null, so a null IsPnp takes the else branch and the
            // value is then always required.
            if ( _Doc.IsPnp == false )
            {
                if ( this.IsStdCheck1() == true )
                {
                    if ( _Doc.Ana_AktBehandStatusOpVorgehen.HasValue == false )
                    {
                        res = SR.ValMsg_NotSet;
                    }
                }
                if ( this.IsStdCheck2() == true )
                {
                    if ( _Doc.Ana_AktBehandStatusOpVorgehen.HasValue == false )
                    {
                        res = SR.ValMsg_NotSet;
                    }
                }
                if ( this.IsStdCheck3() == true )
                {
                    return string.Empty;
                }
                if ( this.IsStdCheck4() == true )
                {
                    return string.Empty;
                }
                if ( this.IsStdCheck5() == true )
                {
                    return string.Empty;
                }
            }
            else
            {
                if ( _Doc.Ana_AktBehandStatusOpVorgehen.HasValue == false )
                {
                    res = SR.ValMsg_NotSet;
                }
            }
            return res;
        }

        /// <summary>
        /// Whether Ana_ArtOperativeTherapie is required depends on the documentation version. Pnp
        /// documents, and documents with a null IsPnp, always need it.
        /// </summary>
        private string ValidateAna_ArtOperativeTherapie()
        {
            string res = string.Empty;
            if ( _Doc.IsPnp == false )
            {
                if ( Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ42018( _Doc ) == true )
                {
                    // Older rule set: the IsStdCheck rules apply only when
                    // Ana_AktBehandStatusOpVorgehen is unset, or is neither OPNichtGeplant nor
                    // OPGeplant. The short-circuit || keeps .Value from being read when the status
                    // is unset.
                    if ( _Doc.Ana_AktBehandStatusOpVorgehen.HasValue == false ||
                        ( _Doc.Ana_AktBehandStatusOpVorgehen.Value != DmpBK_Ana_AktBehandStatusOpVorgehen.OPNichtGeplant &&
                            _Doc.Ana_AktBehandStatusOpVorgehen.Value != DmpBK_Ana_AktBehandStatusOpVorgehen.OPGeplant ) )
                    {
                        if ( this.IsStdCheck1() == true )
                        {
                            if ( _Doc.Ana_ArtOperativeTherapie.IsSet == false )
                            {
                                res = SR.ValMsg_NotSet;
                            }
                        }
                        if ( this.IsStdCheck2() == true )
                        {
                            if ( _Doc.Ana_ArtOperativeTherapie.IsSet == false )
                            {
                                res = SR.ValMsg_NotSet;
                            }
                        }
                        if ( this.IsStdCheck3() == true )
                        {
                            return string.Empty;
                        }
                        if ( this.IsStdCheck4() == true )
                        {
                            return string.Empty;
                        }
                        if ( this.IsStdCheck5() == true )
                        {
                            return string.Empty;
                        }
                    }
                }
                else
                {
                    // Newer rule set: the value is needed when IsStdCheck1 holds. Checks 3 to 5
                    // play no part here.
                    if ( this.IsStdCheck1() == true )
                    {
                        if ( _Doc.Ana_ArtOperativeTherapie.IsSet == false )
                        {
                            res = SR.ValMsg_NotSet;
                        }
                    }

                    // Runs after the requirement test and overrides it. When Field10PD or
                    // Field11PD and also Field12PD or Field13PD are defined, any value that is set
                    // is refused.
                    if ( ( Field10PD.IsDefined || Field11PD.IsDefined ) && ( Field12PD.IsDefined || Field13PD.IsDefined ) && _Doc.Ana_ArtOperativeTherapie.IsSet == true )
                    {
                        // Bei Aktueller Lokoregionärem Rezidiv bzw.Aktuellen Fernmetastasen darf diese Antwortmöglichkeit nicht gewählt werden.
                        res = SR.ValMsg_Brk_SelectionNotAllowed_Rez_FM;
                    }
                }
            }
            else
            {
                if ( _Doc.Ana_ArtOperativeTherapie.IsSet == false )
                {
                    res = SR.ValMsg_NotSet;
                }
            }
            return res;
        }

        /// <summary>
        /// Needs BSP_PraeNeoTherapie under IsStdCheck1 or IsStdCheck2, drops that need when surgery
        /// is planned or not planned, and asks again when the status is Postoperativ. Because of
        /// this order, the status decides whenever it is set.
        /// </summary>
        private string ValidateBSP_PraeNeoTherapie()
        {
            string res = string.Empty;
            if ( _Doc.IsPnp == false )
            {
                if ( this.IsStdCheck1() == true )
                {
                    if ( _Doc.BSP_PraeNeoTherapie.HasValue == false )
                    {
                        res = SR.ValMsg_NotSet;
                    }
                }
                if ( this.IsStdCheck2() == true )
                {
                    if ( _Doc.BSP_PraeNeoTherapie.HasValue == false )
                    {
                        res = SR.ValMsg_NotSet;
                    }
                }

                // OPNichtGeplant clears any message from the IsStdCheck tests; the next block does
                // the same for OPGeplant.
                if ( _Doc.Ana_AktBehandStatusOpVorgehen.HasValue == true )
                {
                    if ( _Doc.Ana_AktBehandStatusOpVorgehen.Value == DmpBK_Ana_AktBehandStatusOpVorgehen.OPNichtGeplant )
                    {
                        res = string.Empty;
                    }
                }

                if ( _Doc.Ana_AktBehandStatusOpVorgehen.HasValue == true )
                {
                    if ( _Doc.Ana_AktBehandStatusOpVorgehen.Value == DmpBK_Ana_AktBehandStatusOpVorgehen.OPGeplant )
                    {
                        res = string.Empty;
                    }
                }

                // Postoperativ applies the requirement again, whatever the IsStdCheck results
                // were.
                if ( _Doc.Ana_AktBehandStatusOpVorgehen.HasValue == true )
                {
                    if ( _Doc.Ana_AktBehandStatusOpVorgehen.Value == DmpBK_Ana_AktBehandStatusOpVorgehen.Postoperativ )
                    {
                        if ( _Doc.BSP_PraeNeoTherapie.HasValue == false )
                        {
                            res = SR.ValMsg_NotSet;
                        }
                    }
                }
            }
            else
            {
                // Pnp branch, also taken when IsPnp is null: the value is needed only when the
                // status is Postoperativ.
                if ( _Doc.Ana_AktBehandStatusOpVorgehen.HasValue == true )
                {
                    if ( _Doc.Ana_AktBehandStatusOpVorgehen.Value == DmpBK_Ana_AktBehandStatusOpVorgehen.Postoperativ )
                    {
                        if ( _Doc.BSP_PraeNeoTherapie.HasValue == false )
                        {
                            res = SR.ValMsg_NotSet;
                        }
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Older rule set: needed under IsStdCheck1 or IsStdCheck2 unless surgery is planned or not
        /// planned. Newer rule set: needed whenever Ana_ArtOperativeTherapie is set. Pnp or null
        /// IsPnp: always needed.
        /// </summary>
        private string ValidateBSP_pT()
        {
            string res = string.Empty;
            if ( _Doc.IsPnp == false )
            {
                if ( Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ42018( _Doc ) == true )
                {
                    if ( this.IsStdCheck1() == true )
                    {
                        if ( _Doc.BSP_pT.IsSet == false )
                        {
                            res = SR.ValMsg_NotSet;
                        }
                    }
                    if ( this.IsStdCheck2() == true )
                    {
                        if ( _Doc.BSP_pT.IsSet == false )
                        {
                            res = SR.ValMsg_NotSet;
                        }
                    }
                    // The status test comes after the IsStdCheck tests so that it can clear their
                    // message.
                    if ( _Doc.Ana_AktBehandStatusOpVorgehen.HasValue == true )
                    {
                        if ( ( _Doc.Ana_AktBehandStatusOpVorgehen.Value == DmpBK_Ana_AktBehandStatusOpVorgehen.OPNichtGeplant ) ||
                            ( _Doc.Ana_AktBehandStatusOpVorgehen.Value == DmpBK_Ana_AktBehandStatusOpVorgehen.OPGeplant ) )
                        {
                            res = string.Empty;
                        }
                    }
                }
                else
                {
                    // The newer rule set ties the value to a given operation type rather than to
                    // the event dates.
                    if ( _Doc.Ana_ArtOperativeTherapie.IsSet == true )
                    {
                        if ( _Doc.BSP_pT.IsSet == false )
                        {
                            res = SR.ValMsg_NotSet;
                        }
                    }
                }
            }
            else
            {
                if ( _Doc.BSP_pT.IsSet == false )
                {
                    res = SR.ValMsg_NotSet;
                }
            }

            return res;
        }

        /// <summary>
        /// Same three-way rule as BSP_pT, applied to BSP_pN.
        /// </summary>
        private string ValidateBSP_pN()
        {
            string res = string.Empty;
            if ( _Doc.IsPnp == false )
            {
                if ( Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ42018( _Doc ) == true )
                {
                    if ( this.IsStdCheck1() == true )
                    {
                        if ( _Doc.BSP_pN.IsSet == false )
                        {
                            res = SR.ValMsg_NotSet;
                        }
                    }
                    if ( this.IsStdCheck2() == true )
                    {
                        if ( _Doc.BSP_pN.IsSet == false )
                        {
                            res = SR.ValMsg_NotSet;
                        }
                    }
                    if ( _Doc.Ana_AktBehandStatusOpVorgehen.HasValue == true )
                    {
                        if ( ( _Doc.Ana_AktBehandStatusOpVorgehen.Value == DmpBK_Ana_AktBehandStatusOpVorgehen.OPNichtGeplant ) ||
                            ( _Doc.Ana_AktBehandStatusOpVorgehen.Value == DmpBK_Ana_AktBehandStatusOpVorgehen.OPGeplant ) )
                        {
                            res = string.Empty;
                        }
                    }
                }
                else
                {
                    if ( _Doc.Ana_ArtOperativeTherapie.IsSet == true )
                    {
                        if ( _Doc.BSP_pN.IsSet == false )
                        {
                            res = SR.ValMsg_NotSet;
                        }
                    }
                }
            }
            else
            {
                if ( _Doc.BSP_pN.IsSet == false )
                {
                    res = SR.ValMsg_NotSet;
                }
            }

            return res;
        }

        /// <summary>
        /// Same three-way rule as BSP_pT, applied to BSP_M.
        /// </summary>
        private string ValidateBSP_M()
        {
            string res = string.Empty;
            if ( _Doc.IsPnp == false )
            {
                if ( Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ42018( _Doc ) == true )
                {
                    if ( this.IsStdCheck1() == true )
                    {
                        if ( _Doc.BSP_M.HasValue == false )
                        {
                            res = SR.ValMsg_NotSet;
                        }
                    }
                    if ( this.IsStdCheck2() == true )
                    {
                        if ( _Doc.BSP_M.HasValue == false )
                        {
                            res = SR.ValMsg_NotSet;
                        }
                    }
                    if ( _Doc.Ana_AktBehandStatusOpVorgehen.HasValue == true )
                    {
                        if ( ( _Doc.Ana_AktBehandStatusOpVorgehen.Value == DmpBK_Ana_AktBehandStatusOpVorgehen.OPNichtGeplant ) ||
                            ( _Doc.Ana_AktBehandStatusOpVorgehen.Value == DmpBK_Ana_AktBehandStatusOpVorgehen.OPGeplant ) )
                        {
                            res = string.Empty;
                        }
                    }
                }
                else
                {
                    if ( _Doc.Ana_ArtOperativeTherapie.IsSet == true )
                    {
                        if ( _Doc.BSP_M.HasValue == false )
                        {
                            res = SR.ValMsg_NotSet;
                        }
                    }
                }
            }
            else
            {
                if ( _Doc.BSP_M.HasValue == false )
                {
                    res = SR.ValMsg_NotSet;
                }
            }

            return res;
        }

        /// <summary>
        /// No version switch: needed under IsStdCheck1 or IsStdCheck2 unless surgery is planned or
        /// not planned. Pnp documents and a null IsPnp always need it.
        /// </summary>
        private string ValidateBSP_Grading()
        {
            string res = string.Empty;
            if ( _Doc.IsPnp == false )
            {
                if ( this.IsStdCheck1() == true )
                {
                    if ( _Doc.BSP_Grading.HasValue == false )
                    {
                        res = SR.ValMsg_NotSet;
                    }
                }
                if ( this.IsStdCheck2() == true )
                {
                    if ( _Doc.BSP_Grading.HasValue == false )
                    {
                        res = SR.ValMsg_NotSet;
                    }
                }
                if ( _Doc.Ana_AktBehandStatusOpVorgehen.HasValue == true )
                {
                    if ( ( _Doc.Ana_AktBehandStatusOpVorgehen.Value == DmpBK_Ana_AktBehandStatusOpVorgehen.OPNichtGeplant ) ||
                        ( _Doc.Ana_AktBehandStatusOpVorgehen.Value == DmpBK_Ana_AktBehandStatusOpVorgehen.OPGeplant ) )
                    {
                        res = string.Empty;
                    }
                }
            }
            else
            {
                if ( _Doc.BSP_Grading.HasValue == false )
                {
                    res = SR.ValMsg_NotSet;
                }
            }

            return res;
        }

        /// <summary>
        /// Same rule as BSP_Grading, applied to BSP_Resektionsstatus.
        /// </summary>
        private string ValidateBSP_Resektionsstatus()
        {
            string res = string.Empty;
            if ( _Doc.IsPnp == false )
            {
                if ( this.IsStdCheck1() == true )
                {
                    if ( _Doc.BSP_Resektionsstatus.IsSet == false )
                    {
                        res = SR.ValMsg_NotSet;
                    }
                }
                if ( this.IsStdCheck2() == true )
                {
                    if ( _Doc.BSP_Resektionsstatus.IsSet == false )
                    {
                        res = SR.ValMsg_NotSet;
                    }
                }
                if ( _Doc.Ana_AktBehandStatusOpVorgehen.HasValue == true )
                {
                    if ( ( _Doc.Ana_AktBehandStatusOpVorgehen.Value == DmpBK_Ana_AktBehandStatusOpVorgehen.OPNichtGeplant ) ||
                        ( _Doc.Ana_AktBehandStatusOpVorgehen.Value == DmpBK_Ana_AktBehandStatusOpVorgehen.OPGeplant ) )
                    {
                        res = string.Empty;
                    }
                }
            }
            else
            {
                if ( _Doc.BSP_Resektionsstatus.IsSet == false )
                {
                    res = SR.ValMsg_NotSet;
                }
            }

            return res;
        }

        /// <summary>
        /// The hormone-status rules differ between versions: the older one follows the IsStdCheck
        /// pattern, the newer one depends on BSP_M.
        /// </summary>
        private string ValidateBSP_ImmunhistHormonstatus()
        {
            string res = string.Empty;

            // The older rule set returns inside this block, so the BSP_M rules below apply only to
            // newer documentation.
            if ( Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ42018( _Doc ) == true )
            {
                if ( _Doc.IsPnp == false )
                {
                    if ( this.IsStdCheck1() == true )
                    {
                        if ( _Doc.BSP_ImmunhistHormonstatus.HasValue == false )
                        {
                            res = SR.ValMsg_NotSet;
                        }
                    }
                    if ( this.IsStdCheck2() == true )
                    {
                        if ( _Doc.BSP_ImmunhistHormonstatus.HasValue == false )
                        {
                            res = SR.ValMsg_NotSet;
                        }
                    }
                    if ( _Doc.Ana_AktBehandStatusOpVorgehen.HasValue == true )
                    {
                        if ( ( _Doc.Ana_AktBehandStatusOpVorgehen.Value == DmpBK_Ana_AktBehandStatusOpVorgehen.OPNichtGeplant ) ||
                            ( _Doc.Ana_AktBehandStatusOpVorgehen.Value == DmpBK_Ana_AktBehandStatusOpVorgehen.OPGeplant ) )
                        {
                            res = string.Empty;
                        }
                    }
                }
                else
                {
                    if ( _Doc.BSP_ImmunhistHormonstatus.HasValue == false )
                    {
                        res = SR.ValMsg_NotSet;
                    }
                }
                return res;
            }

            // The newer rule set keys on BSP_M. With Null the status is needed (for non-Pnp only
            // when Ana_ArtOperativeTherapie is set), with Eins it must stay empty, and with BSP_M
            // unset nothing is checked.
            if ( _Doc.BSP_M.HasValue == true )
            {
                if ( _Doc.BSP_M.Value == DmpBK_BSP_M.Null )
                {
                    if ( _Doc.BSP_ImmunhistHormonstatus.HasValue == false )
                    {
                        // A null IsPnp satisfies neither test, so no message is set for it.
                        if ( _Doc.IsPnp == false && _Doc.Ana_ArtOperativeTherapie.IsSet == true )
                        {
                            res = SR.ValMsg_NotSet;
                        }
                        if ( _Doc.IsPnp == true )
                        {
                            res = SR.ValMsg_NotSet;
                        }
                    }
                }
                if ( _Doc.BSP_M.Value == DmpBK_BSP_M.Eins )
                {
                    if ( _Doc.BSP_ImmunhistHormonstatus.HasValue == true )
                    {
                        res = SR.ValMsgBrk_ImmHist_ValueNotAllowed;
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Same rule as BSP_Grading, applied to BSP_Her2NeuStatus.
        /// </summary>
        private string ValidateBSP_Her2NeuStatus()
        {
            string res = string.Empty;
            if ( _Doc.IsPnp == false )
            {
                if ( this.IsStdCheck1() == true )
                {
                    if ( _Doc.BSP_Her2NeuStatus.HasValue == false )
                    {
                        res = SR.ValMsg_NotSet;
                    }
                }
                if ( this.IsStdCheck2() == true )
                {
                    if ( _Doc.BSP_Her2NeuStatus.HasValue == false )
                    {
                        res = SR.ValMsg_NotSet;
                    }
                }
                if ( _Doc.Ana_AktBehandStatusOpVorgehen.HasValue == true )
                {
                    if ( ( _Doc.Ana_AktBehandStatusOpVorgehen.Value == DmpBK_Ana_AktBehandStatusOpVorgehen.OPNichtGeplant ) ||
                        ( _Doc.Ana_AktBehandStatusOpVorgehen.Value == DmpBK_Ana_AktBehandStatusOpVorgehen.OPGeplant ) )
                    {
                        res = string.Empty;
                    }
                }
            }
            else
            {
                if ( _Doc.BSP_Her2NeuStatus.HasValue == false )
                {
                    res = SR.ValMsg_NotSet;
                }
            }

            return res;
        }

        /// <summary>
        /// For a first documentation the usual IsStdCheck and Pnp rules decide. Otherwise,
        /// including when IsFirstDocumentation is null, the value is needed when FdIsStdCheck1
        /// holds. The next three BPK checks follow the same pattern.
        /// </summary>
        private string ValidateBPK_Strahlentherapie()
        {
            string res = string.Empty;
            if ( _Doc.IsFirstDocumentation.HasValue == true && _Doc.IsFirstDocumentation == true )
            {
                // Here a null IsPnp goes to the else branch, so the value is required.
                if ( _Doc.IsPnp == false )
                {
                    if ( this.IsStdCheck1() == true )
                    {
                        if ( _Doc.BPK_Strahlentherapie.HasValue == false )
                        {
                            res = SR.ValMsg_NotSet;
                        }
                    }
                    if ( this.IsStdCheck2() == true )
                    {
                        if ( _Doc.BPK_Strahlentherapie.HasValue == false )
                        {
                            res = SR.ValMsg_NotSet;
                        }
                    }
                }
                else
                {
                    if ( _Doc.BPK_Strahlentherapie.HasValue == false )
                    {
                        res = SR.ValMsg_NotSet;
                    }
                }
            }
            else
            {
                // Other documents are checked only against FdIsStdCheck1, and IsPnp is not
                // consulted.
                if ( this.FdIsStdCheck1() == true )
                {
                    if ( _Doc.BPK_Strahlentherapie.HasValue == false )
                    {
                        res = SR.ValMsg_NotSet;
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Same pattern as BPK_Strahlentherapie, for BPK_Chemotherapie.
        /// </summary>
        private string ValidateBPK_Chemotherapie()
        {
            string res = string.Empty;
            if ( _Doc.IsFirstDocumentation.HasValue == true && _Doc.IsFirstDocumentation == true )
            {
                if ( _Doc.IsPnp == false )
                {
                    if ( this.IsStdCheck1() == true )
                    {
                        if ( _Doc.BPK_Chemotherapie.HasValue == false )
                        {
                            res = SR.ValMsg_NotSet;
                        }
                    }
                    if ( this.IsStdCheck2() == true )
                    {
                        if ( _Doc.BPK_Chemotherapie.HasValue == false )
                        {
                            res = SR.ValMsg_NotSet;
                        }
                    }
                }
                else
                {
                    if ( _Doc.BPK_Chemotherapie.HasValue == false )
                    {
                        res = SR.ValMsg_NotSet;
                    }
                }
            }
            else
            {
                if ( this.FdIsStdCheck1() == true )
                {
                    if ( _Doc.BPK_Chemotherapie.HasValue == false )
                    {
                        res = SR.ValMsg_NotSet;
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Same pattern as BPK_Strahlentherapie, for BPK_EndokrineTherapie.
        /// </summary>
        private string ValidateBPK_EndokrineTherapie()
        {
            string res = string.Empty;
            if ( _Doc.IsFirstDocumentation.HasValue == true && _Doc.IsFirstDocumentation == true )
            {
                if ( _Doc.IsPnp == false )
                {
                    if ( this.IsStdCheck1() == true )
                    {
                        if ( _Doc.BPK_EndokrineTherapie.HasValue == false )
                        {
                            res = SR.ValMsg_NotSet;
                        }
                    }
                    if ( this.IsStdCheck2() == true )
                    {
                        if ( _Doc.BPK_EndokrineTherapie.HasValue == false )
                        {
                            res = SR.ValMsg_NotSet;
                        }
                    }
                }
                else
                {
                    if ( _Doc.BPK_EndokrineTherapie.HasValue == false )
                    {
                        res = SR.ValMsg_NotSet;
                    }
                }
            }
            else
            {
                if ( this.FdIsStdCheck1() == true )
                {
                    if ( _Doc.BPK_EndokrineTherapie.HasValue == false )
                    {
                        res = SR.ValMsg_NotSet;
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Same pattern as BPK_Strahlentherapie, for BPK_AntikTrastuzumab.
        /// </summary>
        private string ValidateBPK_AntikTrastuzumab()
        {
            string res = string.Empty;
            if ( _Doc.IsFirstDocumentation.HasValue == true && _Doc.IsFirstDocumentation == true )
            {
                if ( _Doc.IsPnp == false )
                {
                    if ( this.IsStdCheck1() == true )
                    {
                        if ( _Doc.BPK_AntikTrastuzumab.HasValue == false )
                        {
                            res = SR.ValMsg_NotSet;
                        }
                    }
                    if ( this.IsStdCheck2() == true )
                    {
                        if ( _Doc.BPK_AntikTrastuzumab.HasValue == false )
                        {
                            res = SR.ValMsg_NotSet;
                        }
                    }
                }
                else
                {
                    if ( _Doc.BPK_AntikTrastuzumab.HasValue == false )
                    {
                        res = SR.ValMsg_NotSet;
                    }
                }
            }
            else
            {
                if ( this.FdIsStdCheck1() == true )
                {
                    if ( _Doc.BPK_AntikTrastuzumab.HasValue == false )
                    {
                        res = SR.ValMsg_NotSet;
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Needs BTR_AndAbgTherapie when Field12PD is complete and Field13PD is absent. It drops
        /// that need under the same date condition as IsStdCheck2, written out inline.
        /// </summary>
        private string ValidateBTR_AndAbgTherapie()
        {
            string res = string.Empty;
            if ( _Doc.IsPnp != true )
            {
                if ( ( Field12PD.IsDefined == true ) && ( Field12PD.HasUnknownParts == false ) &&
                    ( Field13PD.IsDefined == false ) && ( _Doc.BTR_AndAbgTherapie.IsSet == false ) )
                {
                    res = SR.ValMsg_NotSet;
                }
                if ( ( ( Field10PD.IsDefined == true ) && ( Field10PD.HasUnknownParts == false ) ) || ( ( Field11PD.IsDefined == true ) && ( Field11PD.HasUnknownParts == false ) ) )
                {
                    if ( ( Field12PD.IsDefined == true ) && ( Field12PD.HasUnknownParts == false ) )
                    {
                        // An equal Field10PD and Field12PD, or a Field11PD after Field12PD, clears
                        // the message set above.
                        if ( ( Field10PD.DateTime == Field12PD.DateTime ) || ( Field11PD.DateTime > Field12PD.DateTime ) )
                        {
                            res = string.Empty;
                        }
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Needs a localisation whenever Field13PD is defined. The newer rule set also refuses a
        /// localisation that is given without Field13PD.
        /// </summary>
        private string ValidateBTF_Lokalisation()
        {
            string res = string.Empty;
            if ( _Doc.IsPnp != true )
            {
                if ( Field13PD.IsDefined == true )
                {
                    if ( _Doc.BTF_Lokalisation.IsSet == false )
                    {
                        res = SR.ValMsg_NotSet;
                    }
                }

                // The two tests exclude each other, one needing Field13PD defined and the other
                // undefined. This one also requires at least one of the other dates to be defined.
                if ( Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ42018( _Doc ) != true )
                {
                    if ( Field10PD.IsDefined == true || Field11PD.IsDefined == true || Field12PD.IsDefined == true )
                    {
                        if ( Field13PD.IsDefined == false && _Doc.BTF_Lokalisation.IsSet == true )
                        {
                            res = SR.ValMsgBTF_LOK_NoFernMeta;
                        }
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Needed whenever Field13PD is defined, for non-Pnp documents and for a null IsPnp.
        /// </summary>
        private string ValidateBTF_AndAbgTherapie()
        {
            string res = string.Empty;
            if ( _Doc.IsPnp != true )
            {
                if ( Field13PD.IsDefined == true )
                {
                    if ( _Doc.BTF_AndAbgTherapie.IsSet == false )
                    {
                        res = SR.ValMsg_NotSet;
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Older rules: needed when Field13PD is defined and the localisation includes Knochen.
        /// Newer rules ignore Field13PD: Knochen in a set localisation makes the value mandatory,
        /// and any value given without Knochen, or without a localisation, is refused.
        /// </summary>
        private string ValidateBTF_BisphoTheraKnochMet()
        {
            string res = string.Empty;
            if ( _Doc.IsPnp != true )
            {
                if ( Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ42018( _Doc ) == true )
                {
                    if ( Field13PD.IsDefined == true )
                    {
                        if ( _Doc.BTF_Lokalisation.IsSet == true )
                        {
                            if ( _Doc.BTF_Lokalisation.Knochen == true )
                            {
                                if ( _Doc.BTF_BisphoTheraKnochMet.IsSet == false )
                                {
                                    res = SR.ValMsg_NotSet;
                                }
                            }
                        }
                    }
                }
                else
                {
                    if ( _Doc.BTF_Lokalisation.IsSet == true )
                    {
                        if ( _Doc.BTF_Lokalisation.Knochen == true )
                        {
                            if ( _Doc.BTF_BisphoTheraKnochMet.IsSet == false )
                            {
                                res = SR.ValMsg_NotSet;
                            }
                        }
                        else
                        {
                            if ( _Doc.BTF_BisphoTheraKnochMet.IsSet == true )
                            {
                                res = SR.ValMsg_KnochenMeta_NotAllowed;
                            }
                        }
                    }
                    else
                    {
                        if ( _Doc.BTF_BisphoTheraKnochMet.IsSet == true )
                        {
                            res = SR.ValMsg_KnochenMeta_NotAllowed;
                        }
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Mandatory unless IsPnp is true; a null IsPnp counts as non-Pnp here.
        /// </summary>
        private string ValidateSoB_LymphoedemVorhanden()
        {
            string res = string.Empty;
            if ( _Doc.IsPnp != true )
            {
                if ( _Doc.SoB_LymphoedemVorhanden.HasValue == false )
                {
                    res = SR.ValMsg_NotSet;
                }
            }
            return res;
        }

        /// <summary>
        /// Mandatory for every document, Pnp or not, with no further test.
        /// </summary>
        private string ValidateEEW_EinschreibungWegen()
        {
            string res = string.Empty;

            if ( _Doc.EEW_EinschreibungWegen.HasValue == false )
            {
                res = SR.ValMsg_NotSet;
            }
            return res;
        }

        /// <summary>
        /// Needs LDE_ManiLokoRez. Once it is set, a given Datum must not be after SignatureDate; a
        /// missing Datum or SignatureDate skips that comparison.
        /// </summary>
        private string ValidateLDE_ManiLokoRez()
        {
            string res = string.Empty;

            if ( _Doc.LDE_ManiLokoRez.IsSet == false )
            {
                res = SR.ValMsg_NotSet;
            }
            else
            {
                // Nested ifs without braces: the message needs both dates present and Datum later
                // than SignatureDate.
                if ( _Doc.LDE_ManiLokoRez.Datum != null )
                    if ( _Doc.SignatureDate != null )
                        if ( !( _Doc.LDE_ManiLokoRez.Datum <= _Doc.SignatureDate ) )
                        {
                            res = "Das Datum muss kleiner oder gleich dem Erstellungsdatum sein.";
                        }
            }
            return res;
        }

        /// <summary>
        /// Same rule as LDE_ManiLokoRez, applied to LDE_ManiKontraBrk.
        /// </summary>
        private string ValidateLDE_ManiKontraBrk()
        {
            string res = string.Empty;

            if ( _Doc.LDE_ManiKontraBrk.IsSet == false )
            {
                res = SR.ValMsg_NotSet;
            }
            else
            {
                if ( _Doc.LDE_ManiKontraBrk.Datum != null )
                    if ( _Doc.SignatureDate != null )
                        if ( !( _Doc.LDE_ManiKontraBrk.Datum <= _Doc.SignatureDate ) )
                        {
                            res = "Das Datum muss kleiner oder gleich dem Erstellungsdatum sein.";
                        }
            }
            return res;
        }

        /// <summary>
        /// Needs LDE_ManiFernMeta. Once it is set, a Datum needs at least one of Leber, Lunge,
        /// Knochen and Andere, any of these sites needs a Datum, and the Datum must not be after
        /// SignatureDate. The first two tests exclude each other; the signature test runs last and
        /// wins.
        /// </summary>
        private string ValidateLDE_ManiFernMeta()
        {
            var res = string.Empty;
            // Only chooses the wording of the missing-site message; the rules are the same for
            // both versions.
            var isPreQ4_2018 = Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ42018( _Doc );

            if ( _Doc.LDE_ManiFernMeta.IsSet == false )
            {
                res = SR.ValMsg_NotSet;
            }
            else
            {
                if ( _Doc.LDE_ManiFernMeta.Datum != null )
                    if ( _Doc.LDE_ManiFernMeta.Leber != true && _Doc.LDE_ManiFernMeta.Lunge != true && _Doc.LDE_ManiFernMeta.Knochen != true && _Doc.LDE_ManiFernMeta.Andere != true )
                    {
                        res = isPreQ4_2018 ? "Leber, Lunge, Knochen und/oder Andere muss angegeben werden." : "viszeral, ZNS, Knochen und/oder Andere muss angegeben werden.";
                    }

                if ( _Doc.LDE_ManiFernMeta.Datum == null )
                    if ( _Doc.LDE_ManiFernMeta.Leber == true || _Doc.LDE_ManiFernMeta.Lunge == true || _Doc.LDE_ManiFernMeta.Knochen == true || _Doc.LDE_ManiFernMeta.Andere == true )
                    {
                        res = "Das Datum muss angegeben werden.";
                    }

                if ( _Doc.LDE_ManiFernMeta.Datum != null )
                    if ( _Doc.SignatureDate != null )
                        if ( !( _Doc.LDE_ManiFernMeta.Datum <= _Doc.SignatureDate ) )
                        {
                            res = "Das Datum muss kleiner oder gleich dem Erstellungsdatum sein.";
                        }
            }
            return res;
        }

        /// <summary>
        /// Needs BFE_AktBehandStatus when enrolment was for LokoregionaerenRezidivs or
        /// Fernmetastasen, or when LDE_ManiLokoRez or LDE_ManiFernMeta is set with a Datum. IsPnp
        /// is not consulted.
        /// </summary>
        private string ValidateBFE_AktBehandStatus()
        {
            string res = string.Empty;
            if ( ( _Doc.EEW_EinschreibungWegen.HasValue && ( _Doc.EEW_EinschreibungWegen.Value == DmpBK_EEW_EinschreibungWegen.LokoregionaerenRezidivs || _Doc.EEW_EinschreibungWegen.Value == DmpBK_EEW_EinschreibungWegen.Fernmetastasen ) ) ||
                ( ( _Doc.LDE_ManiLokoRez.IsSet && _Doc.LDE_ManiLokoRez.Datum.HasValue ) || ( _Doc.LDE_ManiFernMeta.IsSet && _Doc.LDE_ManiFernMeta.Datum.HasValue ) ) )
            {
                if ( _Doc.BFE_AktBehandStatus.IsSet == false )
                {
                    res = SR.ValMsg_NotSet;
                }
            }
            return res;
        }

        /// <summary>
        /// Needed when enrolment was for LokoregionaerenRezidivs or when LDE_ManiLokoRez is set
        /// with a Datum.
        /// </summary>
        private string ValidateBFE_LetzteDokuAbgTherLR()
        {
            string res = string.Empty;
            if ( ( _Doc.EEW_EinschreibungWegen.HasValue && _Doc.EEW_EinschreibungWegen.Value == DmpBK_EEW_EinschreibungWegen.LokoregionaerenRezidivs ) ||
                ( _Doc.LDE_ManiLokoRez.IsSet && _Doc.LDE_ManiLokoRez.Datum.HasValue ) )
            {
                if ( _Doc.BFE_LetzteDokuAbgTherLR.IsSet == false )
                {
                    res = SR.ValMsg_NotSet;
                }
            }
            return res;
        }

        /// <summary>
        /// Needed when enrolment was for Fernmetastasen or when LDE_ManiFernMeta is set with a
        /// Datum.
        /// </summary>
        private string ValidateBFE_LetzteDokuAbgTherFern()
        {
            string res = string.Empty;
            if ( ( _Doc.EEW_EinschreibungWegen.HasValue && _Doc.EEW_EinschreibungWegen.Value == DmpBK_EEW_EinschreibungWegen.Fernmetastasen ) ||
                ( _Doc.LDE_ManiFernMeta.IsSet && _Doc.LDE_ManiFernMeta.Datum.HasValue ) )
            {
                if ( _Doc.BFE_LetzteDokuAbgTherFern.IsSet == false )
                {
                    res = SR.ValMsg_NotSet;
                }
            }
            return res;
        }

        /// <summary>
        /// Needed only when LDE_ManiFernMeta is set, has a Datum and includes Knochen. A value
        /// given in other cases is not refused.
        /// </summary>
        private string ValidateBFE_BisphoTheraKnochMet()
        {
            var res = string.Empty;
            if ( _Doc.LDE_ManiFernMeta.IsSet )
            {
                if ( _Doc.LDE_ManiFernMeta.Datum.HasValue )
                {
                    if ( _Doc.LDE_ManiFernMeta.Knochen == true )
                        if ( !_Doc.BFE_BisphoTheraKnochMet.IsSet )
                        {
                            res = SR.ValMsg_NotSet;
                        }
                }
            }
            return res;
        }

        /// <summary>
        /// Raw text of the Field10 date; it is read only by the emptiness test in the Field10PD
        /// check.
        /// </summary>
        private string Field10Str
        {
            get
            {
                return _Doc.Ein_ErstmanPrimaerTumorStr;
            }
        }

        /// <summary>
        /// Returns a new PartialDate when the documentation holds none, so checks can read
        /// IsDefined and the other members without testing for null. In that case each access
        /// yields a separate instance.
        /// </summary>
        private PartialDate Field10PD
        {
            get
            {
                return _Doc.Ein_ErstmanPrimaerTumorPD ?? new PartialDate();
            }
        }

        /// <summary>
        /// Raw text of the Field11 date, used in the same emptiness test.
        /// </summary>
        private string Field11Str
        {
            get
            {
                return _Doc.Ein_ManifestKolatBrustkrebsStr;
            }
        }

        /// <summary>
        /// Same null substitution as Field10PD, for Ein_ManifestKolatBrustkrebsPD.
        /// </summary>
        private PartialDate Field11PD
        {
            get
            {
                return _Doc.Ein_ManifestKolatBrustkrebsPD ?? new PartialDate();
            }
        }

        /// <summary>
        /// Raw text of the Field12 date, used in the same emptiness test.
        /// </summary>
        private string Field12Str
        {
            get
            {
                return _Doc.Ein_LokoregionaeresRezidivStr;
            }
        }

        /// <summary>
        /// Same null substitution as Field10PD, for Ein_LokoregionaeresRezidivPD.
        /// </summary>
        private PartialDate Field12PD
        {
            get
            {
                return _Doc.Ein_LokoregionaeresRezidivPD ?? new PartialDate();
            }
        }

        /// <summary>
        /// Raw text of the Field13 date, used in the same emptiness test.
        /// </summary>
        private string Field13Str
        {
            get
            {
                return _Doc.Ein_FernmetastErstGesichertStr;
            }
        }

        /// <summary>
        /// Same null substitution as Field10PD, for Ein_FernmetastErstGesichertPD.
        /// </summary>
        private PartialDate Field13PD
        {
            get
            {
                return _Doc.Ein_FernmetastErstGesichertPD ?? new PartialDate();
            }
        }

        private DateTime FieldSignature
        {
            get
            {
                if ( _Doc.SignatureDate == null )
                {
                    return DateTime.MinValue;
                }
                return _Doc.SignatureDate.Value;
            }
        }

        /// <summary>
        /// Routes a field name to its check and returns that check's message. Names are matched
        /// exactly and case-sensitively, so an unknown or differently cased name returns an empty
        /// string, the same result as a passing field.
        /// </summary>
        public string ValidateField( string fieldName )
        {
            string res = "";
            switch ( fieldName )
            {
                case "Ein_ErstmanPrimaerTumor":
                    res = ValidateEin_ErstmanPrimaerTumor();
                    break;
                case "Ein_ManifestKolatBrustkrebs":
                    res = ValidateEin_ManifestKolatBrustkrebs();
                    break;
                case "Ein_LokoregionaeresRezidiv":
                    res = ValidateEin_LokoregionaeresRezidiv();
                    break;
                case "Ein_FernmetastErstGesichert":
                    res = ValidateEin_FernmetastErstGesichert();
                    break;
                case "Ana_BetroffeneBrust":
                    res = ValidateAna_BetroffeneBrust();
                    break;
                case "Ana_AktBehandStatusOpVorgehen":
                    res = ValidateAna_AktBehandStatusOpVorgehen();
                    break;
                case "Ana_ArtOperativeTherapie":
                    res = ValidateAna_ArtOperativeTherapie();
                    break;
                case "BSP_PraeNeoTherapie":
                    res = ValidateBSP_PraeNeoTherapie();
                    break;
                case "BSP_pT":
                    res = ValidateBSP_pT();
                    break;
                case "BSP_pN":
                    res = ValidateBSP_pN();
                    break;
                case "BSP_M":
                    res = ValidateBSP_M();
                    break;
                case "BSP_Grading":
                    res = ValidateBSP_Grading();
                    break;
                case "BSP_Resektionsstatus":
                    res = ValidateBSP_Resektionsstatus();
                    break;
                case "BSP_ImmunhistHormonstatus":
                    res = ValidateBSP_ImmunhistHormonstatus();
                    break;
                case "BSP_Her2NeuStatus":
                    res = ValidateBSP_Her2NeuStatus();
                    break;
                case "BSP_TNMClassification":
                    res = ValidateBSP_TNMClassification();
                    break;
                case "BPK_Strahlentherapie":
                    res = ValidateBPK_Strahlentherapie();
                    break;
                case "BPK_Chemotherapie":
                    res = ValidateBPK_Chemotherapie();
                    break;
                case "BPK_EndokrineTherapie":
                    res = ValidateBPK_EndokrineTherapie();
                    break;
                case "BPK_AntikTrastuzumab":
                    res = ValidateBPK_AntikTrastuzumab();
                    break;
                case "BPK_AktuelleAdjuvanteEndokrineTherapie":
                    res = ValidateBPK_AktuelleAdjuvanteEndokrineTherapie();
                    break;
                case "BPK_NebenwirkungenAktAdjEndokrineTherapie":
                    res = ValidateBPK_NebenwirkungenAktAdjEndokrineTherapie();
                    break;
                case "BPK_FortfAdjEndokrineTherapie":
                    res = ValidateBPK_FortfAdjEndokrineTherapie();
                    break;
                case "BPK_DXABefund":
                    res = ValidateBPK_DXABefund();
                    break;
                case "BTR_AndAbgTherapie":
                    res = ValidateBTR_AndAbgTherapie();
                    break;
                case "BTF_Lokalisation":
                    res = ValidateBTF_Lokalisation();
                    break;
                case "BTF_AndAbgTherapie":
                    res = ValidateBTF_AndAbgTherapie();
                    break;
                case "BTF_BisphoTheraKnochMet":
                    res = ValidateBTF_BisphoTheraKnochMet();
                    break;
                // The BTF and BFE Denosumab keys go to different checks: the BTF one follows
                // BTF_Lokalisation, the BFE one follows LDE_ManiFernMeta.
                case "BTF_DenosumabTheraKnochMet":
                    res = Validate_DenosumabTheraKnochMet();
                    break;
                case "SoB_LymphoedemVorhanden":
                    res = ValidateSoB_LymphoedemVorhanden();
                    break;
                // This key begins with SOB, while the neighbouring keys begin with SoB; callers
                // must pass it in exactly this casing.
                case "SOB_SymptomatischesLymphoedem":
                    res = ValidateSOB_SymptomatischesLymphoedem();
                    break;
                case "SoB_KoerpergroesseGewicht":
                    res = ValidateSoB_KoerpergroesseGewicht();
                    break;
                case "SoB_ZNBeskardToxTT":
                    res = ValidateSoB_ZNBeskardToxTT();
                    break;
                case "SoB_KoerperlTraining":
                    res = ValidateSoB_KoerperlTraining();
                    break;
                case "EEW_EinschreibungWegen":
                    res = ValidateEEW_EinschreibungWegen();
                    break;
                case "LDE_ManiLokoRez":
                    res = ValidateLDE_ManiLokoRez();
                    break;
                case "LDE_ManiKontraBrk":
                    res = ValidateLDE_ManiKontraBrk();
                    break;
                case "LDE_ManiFernMeta":
                    res = ValidateLDE_ManiFernMeta();
                    break;
                case "LDE_BioptischeSicherung":
                    res = ValidateLDE_BioptischeSicherung();
                    break;
                case "BFE_AktBehandStatus":
                    res = ValidateBFE_AktBehandStatus();
                    break;
                case "BFE_LetzteDokuAbgTherLR":
                    res = ValidateBFE_LetzteDokuAbgTherLR();
                    break;
                case "BFE_LetzteDokuAbgTherFern":
                    res = ValidateBFE_LetzteDokuAbgTherFern();
                    break;
                case "BFE_BisphoTheraKnochMet":
                    res = ValidateBFE_BisphoTheraKnochMet();
                    break;
                case "BFE_DenosumabTheraKnochMet":
                    res = Validate_DenosumabTheraKnochMetFD();
                    break;
                case "DokumentationsIntervall":
                    res = Validate_DokumentationsIntervall();
                    break;
            }
            return res;
        }

        /// <summary>
        /// Needs DocumentationInterval unless IsPnp is true; a null IsPnp counts as non-Pnp.
        /// </summary>
        private string Validate_DokumentationsIntervall()
        {
            var res = string.Empty;

            if ( !_Doc.IsPnp.HasValue || !_Doc.IsPnp.Value )
                if ( !_Doc.DocumentationInterval.HasValue )
                    res = SR.ValMsg_NotSet;

            return res;
        }

        /// <summary>
        /// Needs BFE_DenosumabTheraKnochMet when LDE_ManiFernMeta is set with a Datum that includes
        /// Knochen. There is no IsPnp test, and a value given in other cases is not refused.
        /// </summary>
        private string Validate_DenosumabTheraKnochMetFD()
        {
            var res = string.Empty;
            if ( _Doc.LDE_ManiFernMeta.IsSet )
            {
                if ( _Doc.LDE_ManiFernMeta.Datum.HasValue )
                {
                    if ( _Doc.LDE_ManiFernMeta.Knochen == true )
                        if ( !_Doc.BFE_DenosumabTheraKnochMet.IsSet )
                        {
                            res = SR.ValMsg_NotSet;
                        }
                }
            }
            return res;
        }

        /// <summary>
        /// Only documents whose IsPnp is exactly false are checked; a null IsPnp passes.
        /// </summary>
        private string ValidateSoB_KoerperlTraining()
        {
            string res = string.Empty;
            if ( _Doc.IsPnp == false )
            {
                if ( _Doc.SoB_EmpfehlungKoerperlTraining == null )
                {
                    res = SR.ValMsg_NotSet;
                }
            }

            return res;
        }

        /// <summary>
        /// Validates the flag set in SoB_ZNBesKardiotoxicTTherapie for documents whose IsPnp is
        /// exactly false.
        /// </summary>
        private string ValidateSoB_ZNBeskardToxTT()
        {
            string res = string.Empty;

            if ( _Doc.IsPnp == false )
            {
                // An unset value, or the NotSet value, returns at once, so the combination tests
                // below only ever see an actual choice.
                if ( _Doc.SoB_ZNBesKardiotoxicTTherapie.HasValue == false ||
                    _Doc.SoB_ZNBesKardiotoxicTTherapie.Value.Equals( ZNBesKardiotoxicTTherapie.NotSet ) == true )
                {
                    return SR.ValMsg_NotSet;
                }

                if ( _Doc.SoB_ZNBesKardiotoxicTTherapie.HasValue == true )
                {
                    ZNBesKardiotoxicTTherapie znTT = _Doc.SoB_ZNBesKardiotoxicTTherapie.Value;

                    // Nein and Unbekannt must stand alone. A value that contains the flag but is
                    // not equal to it, for example Nein combined with any other flag, gives the
                    // message. Both tests set the same text.
                    if ( znTT.HasFlag( ZNBesKardiotoxicTTherapie.Nein ) == true &&
                        znTT.Equals( ZNBesKardiotoxicTTherapie.Nein ) == false )
                    {
                        res = SR.ValMsg_ZNBKTTT_NoOtherValue;
                    }

                    if ( znTT.HasFlag( ZNBesKardiotoxicTTherapie.Unbekannt ) == true &&
                        znTT.Equals( ZNBesKardiotoxicTTherapie.Unbekannt ) == false )
                    {
                        res = SR.ValMsg_ZNBKTTT_NoOtherValue;
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Collects both body messages in a StringBuilder, so one call can return two lines, each
        /// ending with the newline added by AppendLine. An empty string means both values passed,
        /// or IsPnp was not false.
        /// </summary>
        private string ValidateSoB_KoerpergroesseGewicht()
        {
            var res = new StringBuilder();
            if ( _Doc.IsPnp == false )
            {
                if ( _Doc.SoB_Koerpergroesse.HasValue == false )
                {
                    res.Append( "Körpergröße: " );
                    res.AppendLine( SR.ValMsg_NotSet );
                }
                else
                {
                    // The limits are inclusive: 0 and 250 pass, while 251 and any negative height
                    // fail.
                    if ( _Doc.SoB_Koerpergroesse.Value < 0 || _Doc.SoB_Koerpergroesse.Value > 250 )
                    {
                        res.AppendLine( SR.ValMsg_SoB_Koerpergroesse_InvalidValue );
                    }
                }

                if ( _Doc.SoB_Koerpergewicht.HasValue == false )
                {
                    res.Append( "Körpergewicht: " );
                    res.AppendLine( SR.ValMsg_NotSet );
                }
                else
                {
                    // Weight limits are likewise inclusive, from 0 to 300.
                    if ( _Doc.SoB_Koerpergewicht.Value < 0 || _Doc.SoB_Koerpergewicht.Value > 300 )
                    {
                        res.AppendLine( SR.ValMsg_SoB_Koerpergewicht_InvalidValue );
                    }
                }
            }

            return res.ToString();
        }

        /// <summary>
        /// Non-Pnp rule for BTF_DenosumabTheraKnochMet, with no version switch: the value is needed
        /// when a set localisation includes Knochen and refused otherwise. Only IsPnp true skips
        /// the check, so a null IsPnp is checked.
        /// </summary>
        private string Validate_DenosumabTheraKnochMet()
        {
            var res = string.Empty;
            if ( _Doc.IsPnp == true )
            {
                return res;
            }
            if ( _Doc.BTF_Lokalisation.IsSet == true )
            {
                if ( _Doc.BTF_Lokalisation.Knochen == true )
                {
                    if ( _Doc.BTF_DenosumabTheraKnochMet.IsSet == false )
                    {
                        res = SR.ValMsg_NotSet;
                    }
                }
                else
                {
                    if ( _Doc.BTF_DenosumabTheraKnochMet.IsSet == true )
                    {
                        res = SR.ValMsg_KnochenMeta_NotAllowed;
                    }
                }
            }
            else
            {
                if ( _Doc.BTF_DenosumabTheraKnochMet.IsSet == true )
                {
                    res = SR.ValMsg_KnochenMeta_NotAllowed;
                }
            }
            return res;
        }

        /// <summary>
        /// LDE_BioptischeSicherungViszMet is needed when LDE_ManiFernMeta is set and includes
        /// Leber; in every other case a given value is refused. IsPnp is not consulted.
        /// </summary>
        private string ValidateLDE_BioptischeSicherung()
        {
            var res = string.Empty;
            if ( _Doc.LDE_ManiFernMeta.IsSet )
            {
                if ( _Doc.LDE_ManiFernMeta.Leber == true )
                {
                    if ( !_Doc.LDE_BioptischeSicherungViszMet.HasValue )
                    {
                        res = SR.ValMsg_NotSet;
                    }
                }
                else
                {
                    if ( _Doc.LDE_BioptischeSicherungViszMet.HasValue )
                        res = SR.ValMsg_KnochenBiopsie_NotAllowed;
                }
            }
            else
            {
                if ( _Doc.LDE_BioptischeSicherungViszMet.HasValue )
                    res = SR.ValMsg_KnochenBiopsie_NotAllowed;
            }
            return res;
        }

        /// <summary>
        /// Mandatory only for documents whose IsPnp is exactly false.
        /// </summary>
        private string ValidateSOB_SymptomatischesLymphoedem()
        {
            var res = string.Empty;
            if ( _Doc.IsPnp == false )
            {
                if ( !_Doc.SoB_SymptomatischesLymphoedem.HasValue )
                {
                    res = SR.ValMsg_NotSet;
                }
            }
            return res;
        }

        /// <summary>
        /// The Tamoxifen flag in the current adjuvant endocrine therapy makes BPK_DXABefund
        /// mandatory. Without that flag, or with no therapy recorded, a given value is refused.
        /// </summary>
        private string ValidateBPK_DXABefund()
        {
            var res = string.Empty;
            if ( _Doc.IsPnp == false )
            {
                if ( _Doc.BPK_AktAdjEndokrineTherapie.HasValue )
                {
                    if ( _Doc.BPK_AktAdjEndokrineTherapie.Value.HasFlag( DmpBK_BPK_AktAdjEndokrineTherapie.Tamoxifen ) )
                    {
                        if ( _Doc.BPK_DXABefund.HasValue == false )
                        {
                            res = SR.ValMsg_NotSet;
                        }
                    }
                    else
                    {
                        if ( _Doc.BPK_DXABefund.HasValue == true )
                        {
                            res = SR.ValMsg_BPK_DXABefund_ValueNotAllowed;
                        }
                    }
                }
                else
                {
                    if ( _Doc.BPK_DXABefund.HasValue == true )
                    {
                        res = SR.ValMsg_BPK_DXABefund_ValueNotAllowed;
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// For first documentation the continuation value follows the hormone status. Otherwise it
        /// follows the enrolment reason. Each failure returns at once.
        /// </summary>
        private string ValidateBPK_FortfAdjEndokrineTherapie()
        {
            var res = string.Empty;
            if ( _Doc.IsPnp == false )
            {
                if ( _Doc.IsFirstDocumentation.HasValue == true && _Doc.IsFirstDocumentation == true )
                {
                    // Positiv needs the value and Negativ refuses it; any other status value
                    // passes unchecked.
                    if ( _Doc.BSP_ImmunhistHormonstatus.HasValue )
                    {
                        if ( _Doc.BSP_ImmunhistHormonstatus.Value == DmpBK_BSP_ImmunhistHormonstatus.Positiv )
                        {
                            if ( _Doc.BPK_FortfAdjEndokrineTherapie.HasValue == false )
                            {
                                return SR.ValMsg_NotSet;
                            }
                        }
                        if ( _Doc.BSP_ImmunhistHormonstatus.Value == DmpBK_BSP_ImmunhistHormonstatus.Negativ )
                        {
                            if ( _Doc.BPK_FortfAdjEndokrineTherapie.HasValue == true )
                            {
                                return SR.ValMsg_BPKFortfAktAdjEndT_ValueNotAllowed_HRS_IRS;
                            }
                        }
                    }
                    else
                    {
                        // Without a hormone status, no continuation value is allowed.
                        if ( _Doc.BPK_FortfAdjEndokrineTherapie.HasValue == true )
                        {
                            return SR.ValMsg_BPKFortfAktAdjEndT_ValueNotAllowed_HRS_IRS;
                        }
                    }
                }
                else
                {
                    // Branch for documents not flagged as first documentation, also taken when
                    // IsFirstDocumentation is null. The value is needed when FdIsStdCheck1 holds
                    // and refused when enrolment was for LokoregionaerenRezidivs or
                    // Fernmetastasen; the two conditions exclude each other.
                    if ( this.FdIsStdCheck1() == true )
                    {
                        if ( _Doc.BPK_FortfAdjEndokrineTherapie.HasValue == false )
                        {
                            return SR.ValMsg_NotSet;
                        }
                    }
                    if ( _Doc.EEW_EinschreibungWegen.HasValue == true )
                    {
                        if ( _Doc.EEW_EinschreibungWegen.Value == DmpBK_EEW_EinschreibungWegen.LokoregionaerenRezidivs ||
                            _Doc.EEW_EinschreibungWegen.Value == DmpBK_EEW_EinschreibungWegen.Fernmetastasen )
                        {
                            if ( _Doc.BPK_FortfAdjEndokrineTherapie.HasValue == true )
                            {
                                return SR.ValMsg_BPKFortfAktAdjEndT_ValueNotAllowed_FD;
                            }
                        }
                    }
                }
            }
            return res;
        }

        private string ValidateBPK_NebenwirkungenAktAdjEndokrineTherapie()
        {
            var res = string.Empty;
            if ( _Doc.IsPnp == false )
            {
                if ( _Doc.BPK_AktAdjEndokrineTherapie.HasValue == true )
                {
                    // A Tamoxifen or Aromataseinhibitoren therapy makes the side-effect field
                    // mandatory.
                    if ( _Doc.BPK_AktAdjEndokrineTherapie.Value.HasFlag( DmpBK_BPK_AktAdjEndokrineTherapie.Tamoxifen ) ||
                        _Doc.BPK_AktAdjEndokrineTherapie.Value.HasFlag( DmpBK_BPK_AktAdjEndokrineTherapie.Aromataseinhibitoren ) ||
                        _Doc.BPK_AktAdjEndokrineTherapie.Value.HasFlag( DmpBK_BPK_AktAdjEndokrineTherapie.Aromataseinhibitoren ) )
                    {
                        if ( _Doc.BPK_NebenwAktAdjEndokrineTherapie.HasValue == false )
                        {
                            res = SR.ValMsg_NotSet;
                        }
                    }
                }

                // Runs after the requirement test and wins. Side effects given with no therapy, or
                // with Keine or Andere among the flags, are refused; for example Tamoxifen
                // combined with Andere plus a side-effect value ends with the refusal.
                if ( _Doc.BPK_NebenwAktAdjEndokrineTherapie.HasValue == true )
                {
                    if ( _Doc.BPK_AktAdjEndokrineTherapie.HasValue == false ||
                        ( _Doc.BPK_AktAdjEndokrineTherapie.HasValue == true &&
                            ( _Doc.BPK_AktAdjEndokrineTherapie.Value.HasFlag( DmpBK_BPK_AktAdjEndokrineTherapie.Keine ) ||
                                _Doc.BPK_AktAdjEndokrineTherapie.Value.HasFlag( DmpBK_BPK_AktAdjEndokrineTherapie.Andere ) ) ) )
                    {
                        res = SR.ValMsg_BPKNebenwirkungenAktAdjEndT_ValueNotAllowed;
                    }
                }
            }

            return res;
        }

        private string ValidateBPK_AktuelleAdjuvanteEndokrineTherapie()
        {
            var res = string.Empty;
            // True when no therapy is recorded, or when none of Keine, Aromataseinhibitoren,
            // Andere and Tamoxifen is among the flags. Any one of these flags makes it false,
            // which also guarantees HasValue for the .Value reads below.
            var no_HRS_IRS = !_Doc.BPK_AktAdjEndokrineTherapie.HasValue ||
                                (
                                    _Doc.BPK_AktAdjEndokrineTherapie.HasValue
                                    && !_Doc.BPK_AktAdjEndokrineTherapie.Value.HasFlag( DmpBK_BPK_AktAdjEndokrineTherapie.Keine )
                                    && !_Doc.BPK_AktAdjEndokrineTherapie.Value.HasFlag( DmpBK_BPK_AktAdjEndokrineTherapie.Aromataseinhibitoren )
                                    && !_Doc.BPK_AktAdjEndokrineTherapie.Value.HasFlag( DmpBK_BPK_AktAdjEndokrineTherapie.Andere )
                                    && !_Doc.BPK_AktAdjEndokrineTherapie.Value.HasFlag( DmpBK_BPK_AktAdjEndokrineTherapie.Tamoxifen )
                                    && !_Doc.BPK_AktAdjEndokrineTherapie.Value.HasFlag( DmpBK_BPK_AktAdjEndokrineTherapie.Aromataseinhibitoren )
                                );

            if ( _Doc.IsPnp == false )
            {
                // First documentation: the hormone status decides whether a therapy is required or
                // refused, and each failure returns at once.
                if ( _Doc.IsFirstDocumentation.HasValue == true && _Doc.IsFirstDocumentation == true )
                {
                    if ( _Doc.BSP_ImmunhistHormonstatus.HasValue )
                    {
                        // Positiv with no therapy recorded asks for the value, and Negativ with a
                        // therapy recorded refuses it.
                        if ( _Doc.BSP_ImmunhistHormonstatus.Value == DmpBK_BSP_ImmunhistHormonstatus.Positiv && no_HRS_IRS )
                        {
                            return SR.ValMsg_NotSet;
                        }
                        if ( _Doc.BSP_ImmunhistHormonstatus.Value == DmpBK_BSP_ImmunhistHormonstatus.Negativ && !no_HRS_IRS )
                        {
                            return SR.ValMsg_BPKAktAdjEndT_ValueNotAllowed_HRS_IRS;
                        }
                    }
                    else
                    {
                        // Without a hormone status, any recorded therapy is refused.
                        if ( !no_HRS_IRS )
                        {
                            return SR.ValMsg_BPKAktAdjEndT_ValueNotAllowed_HRS_IRS;
                        }
                    }
                }
                else
                {
                    // Other documents: enrolment for Primärtumors or KontralateralenBrustkrebses
                    // needs a therapy. The message is kept in res and returned at the end, because
                    // the combination tests below run only when no_HRS_IRS is false.
                    if ( _Doc.EEW_EinschreibungWegen.HasValue )
                    {
                        if ( _Doc.EEW_EinschreibungWegen.Value == DmpBK_EEW_EinschreibungWegen.Primärtumors || _Doc.EEW_EinschreibungWegen.Value == DmpBK_EEW_EinschreibungWegen.KontralateralenBrustkrebses )
                        {
                            if ( no_HRS_IRS == true )
                            {
                                res = SR.ValMsg_NotSet;
                            }
                        }
                    }

                    // Keine together with Aromataseinhibitoren or Tamoxifen returns this
                    // document-type specific message before the general Flags2 test below can
                    // report it.
                    if ( no_HRS_IRS == false )
                    {
                        // "Keine" darf nicht mit anderen Angaben kombiniert werden.
                        if ( _Doc.BPK_AktAdjEndokrineTherapie.Value.HasFlag( DmpBK_BPK_AktAdjEndokrineTherapie.Keine ) )
                        {
                            if ( _Doc.BPK_AktAdjEndokrineTherapie.Value.HasFlag( DmpBK_BPK_AktAdjEndokrineTherapie.Aromataseinhibitoren ) ||
                                _Doc.BPK_AktAdjEndokrineTherapie.Value.HasFlag( DmpBK_BPK_AktAdjEndokrineTherapie.Aromataseinhibitoren ) ||
                                _Doc.BPK_AktAdjEndokrineTherapie.Value.HasFlag( DmpBK_BPK_AktAdjEndokrineTherapie.Tamoxifen ) )
                            {
                                return SR.ValMsg_BPKAktAdjEndT_ValueNotAllowed_FD_Keine;
                            }
                        }
                    }
                }

                // Combination rules shared by both branches: Tamoxifen or Aromataseinhibitoren
                // together with Keine or Andere returns Flags2, and Tamoxifen together with
                // Aromataseinhibitoren returns Flags1. Because of this order, Tamoxifen,
                // Aromataseinhibitoren and Andere together reports Flags2.
                if ( no_HRS_IRS == false )
                {
                    if ( ( _Doc.BPK_AktAdjEndokrineTherapie.Value.HasFlag( DmpBK_BPK_AktAdjEndokrineTherapie.Tamoxifen ) ||
                            _Doc.BPK_AktAdjEndokrineTherapie.Value.HasFlag( DmpBK_BPK_AktAdjEndokrineTherapie.Aromataseinhibitoren ) ||
                            _Doc.BPK_AktAdjEndokrineTherapie.Value.HasFlag( DmpBK_BPK_AktAdjEndokrineTherapie.Aromataseinhibitoren ) ) &&
                        ( _Doc.BPK_AktAdjEndokrineTherapie.Value.HasFlag( DmpBK_BPK_AktAdjEndokrineTherapie.Keine ) ||
                            _Doc.BPK_AktAdjEndokrineTherapie.Value.HasFlag( DmpBK_BPK_AktAdjEndokrineTherapie.Andere ) ) )
                    {
                        return SR.ValMsg_BPKAktAdjEndT_ValueNotAllowed_Flags2;
                    }

                    if ( _Doc.BPK_AktAdjEndokrineTherapie.Value.HasFlag( DmpBK_BPK_AktAdjEndokrineTherapie.Tamoxifen ) &&
                            _Doc.BPK_AktAdjEndokrineTherapie.Value.HasFlag( DmpBK_BPK_AktAdjEndokrineTherapie.Aromataseinhibitoren ) )
                    {
                        return SR.ValMsg_BPKAktAdjEndT_ValueNotAllowed_Flags1;
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Checks the TNM classification. It is required exactly when a type of surgery is given,
        /// and partner documents always require it. Planned or absent surgery permits only the
        /// clinical value.
        /// </summary>
        private string ValidateBSP_TNMClassification()
        {
            var res = string.Empty;

            // A null IsPnp goes to the else branch, so the classification is then mandatory.
            if ( _Doc.IsPnp == false )
            {
                if (_Doc.Ana_ArtOperativeTherapie.IsSet == true )
                {
                    if ( !_Doc.BSP_TNMClassification.HasValue )
                        return SR.ValMsg_NotSet;
                }

                if ( _Doc.Ana_ArtOperativeTherapie.IsSet == false )
                {
                    if ( _Doc.BSP_TNMClassification.HasValue )
                        return SR.ValMsg_Brk_TNM_ValueNotAllowed_OT_NotSet;
                }
            }
            else
            {
                if ( !_Doc.BSP_TNMClassification.HasValue )
                    return SR.ValMsg_NotSet;
            }

            // Runs for every IsPnp value, after the presence tests, and does nothing when no
            // classification is given.
            if ( _Doc.Ana_ArtOperativeTherapie.IsSet == true)
            {
                if ( _Doc.Ana_ArtOperativeTherapie.OPGeplant == true || _Doc.Ana_ArtOperativeTherapie.KeineOP == true )
                {
                    if ( _Doc.BSP_TNMClassification.HasValue && _Doc.BSP_TNMClassification.Value != DmpBK_BSP_TNMCLassification.Klinisch )
                        return SR.ValMsg_Brk_TNM_ValueNotAllowed_C;
                }
            }

            return res;
        }
    }
}
