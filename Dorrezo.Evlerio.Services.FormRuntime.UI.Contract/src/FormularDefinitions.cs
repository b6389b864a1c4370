/*
 * A static catalogue of form definitions, with no logic of its own. For each known form there is a
 * FormResolutionKey built from a name string. Most forms also get a FormFields built with that key
 * and given a PrintArea and usually a StartPage. Some get BarcodeFields that give a barcode area,
 * a position and size, a template field, a field name and an AreaType. All values come from static
 * field initializers, which C# runs in textual order, so any field that reads another must stay
 * below what it reads: a key derived from another key's UniqueName, an entry assigned from another
 * entry, or the two lists at the end. Because many revision keys are chained by appending "_RevN"
 * to the previous key's UniqueName, renaming one key quietly renames every key built on it.
 */
namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Contract
{
    using System.Collections.Generic;

    using Dorrezo.Fxr;
    using Dorrezo.Fxr.Common;

    /// <summary>
    /// Declares the form resolution keys, print settings and barcode positions of the known forms
    /// </summary>
    public static class FormularDefinitions
    {
        #region Muster01
        /// <summary>
        /// Keys here are public static but not readonly, so any code can assign a new key to a
        /// field like this one. Whatever was built from it during type initialization keeps what it
        /// read at that moment and does not follow a later assignment. That covers the FormFields
        /// below, the FormKey of the barcode entries and every revision key derived from a
        /// UniqueName.
        /// </summary>
        public static FormResolutionKey Muster01 = new FormResolutionKey("Muster_01");
        /// <summary>
        /// The constructor takes the key, then the object initializer sets PrintArea and StartPage.
        /// C# runs the initializer after the constructor, so these two values replace whatever the
        /// constructor assigned. The field is readonly and cannot be reassigned after type
        /// initialization. The validation list at the end of the class holds its value.
        /// </summary>
        public static readonly FormFields Muster01_FormFields = new FormFields(Muster01)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        /// <summary>
        /// This is one of only four BarcodeFields created with new in this class, and every other
        /// barcode field is assigned from one of these four. Any change here therefore reaches
        /// Muster02, 06Rev1, 09, 10 and its revisions, 15, 19 and 30 as well. FormKey reads
        /// Muster01, declared just above; placed above it, the initializer would read the key
        /// field's default value instead.
        /// </summary>
        public static readonly BarcodeFields Muster01_BarcodeFields1a = new BarcodeFields
        {
            FormKey = Muster01,
            BarcodeArea = "BC",
            BarcodeLeft = 20,
            BarcodeTop = 10,
            BarcodeWidth = 60,
            BarcodeHeight = 16,
            Templatefield = "bcField1",
            FieldName = "Etikett",
            AreaType = "F,FL"
        };
        /// <summary>
        /// This is the second base barcode definition, and more barcode fields are assigned from it
        /// than from any other: 03, 04Rev3/4, 06, 10a, 19, 21Rev2/3 and every Muster39 entry. It
        /// keeps the area, field name and AreaType of 1a but uses template field bcField3. Read as
        /// origin plus size, its box runs from 27 to 52 across and from 29 to 35 down, against 20
        /// to 80 and 10 to 26 for 1a.
        /// </summary>
        public static readonly BarcodeFields Muster01_BarcodeFields1c = new BarcodeFields
        {
            FormKey = Muster01,
            BarcodeArea = "BC",
            BarcodeLeft = 27,
            BarcodeTop = 29,
            BarcodeWidth = 25,
            BarcodeHeight = 6,
            Templatefield = "bcField3",
            FieldName = "Etikett",
            AreaType = "F,FL"
        };
        /// <summary>
        /// Rev1 is named with a literal string rather than derived from Muster01.UniqueName. It
        /// gets its own key and FormFields, but its barcode entries below take Muster01's values
        /// rather than defining a layout of their own.
        /// </summary>
        public static FormResolutionKey Muster01Rev1 = new FormResolutionKey("Muster_01_Rev1");
        /// <summary>
        /// This repeats Muster01's PrintArea and StartPage because nothing carries over between
        /// revisions. Each FormFields states its own settings, so a change meant for every revision
        /// of a form has to be made in each entry.
        /// </summary>
        public static readonly FormFields Muster01Rev1_FormFields = new FormFields(Muster01Rev1)
        {
            PrintArea = "PDF",
            StartPage = 1
        };
        /// <summary>
        /// Assigned from Muster01's 1a entry, so its FormKey is the Muster01 key set in that
        /// initializer and its box and template field are the same. A Rev1-specific position would
        /// need its own new BarcodeFields here.
        /// </summary>
        public static readonly BarcodeFields Muster01Rev1_BarcodeFields1a = Muster01_BarcodeFields1a;
        /// <summary>
        /// Assigned from Muster01's 1c entry in the same way, so it also carries FormKey Muster01
        /// and template field bcField3.
        /// </summary>
        public static readonly BarcodeFields Muster01Rev1_BarcodeFields1c = Muster01_BarcodeFields1c;
        public static FormResolutionKey Muster01Rev2 = new FormResolutionKey("Muster_01_Rev2");
        /// <summary>
        /// Rev2 keeps the base form's print settings but, unlike Rev1, is paired with a barcode
        /// definition of its own just below.
        /// </summary>
        public static readonly FormFields Muster01Rev2_FormFields = new FormFields(Muster01Rev2)
        {
            PrintArea = "PDF",
            StartPage = 1
        };
        /// <summary>
        /// This third constructed barcode definition is the only one whose FormKey is a revision
        /// key, and no other field is assigned from it. Read as origin plus size, its box runs from
        /// 85 to 145 across and from 95 to 111 down, well away from the other three boxes, with
        /// template field bcField1 as in 1a.
        /// </summary>
        public static readonly BarcodeFields Muster01Rev2_BarcodeFields1a = new BarcodeFields
        {
            FormKey = Muster01Rev2,
            BarcodeArea = "BC",
            BarcodeLeft = 85,
            BarcodeTop = 95,
            BarcodeWidth = 60,
            BarcodeHeight = 16,
            Templatefield = "bcField1",
            FieldName = "Etikett",
            AreaType = "F,FL"
        };
        /// <summary>
        /// Rev3 again has its own key, FormFields and barcode definition. Its barcode is also
        /// reused by Muster19Rev1 further down.
        /// </summary>
        public static FormResolutionKey Muster01Rev3 = new FormResolutionKey("Muster_01_Rev3");
        public static readonly FormFields Muster01Rev3_FormFields = new FormFields(Muster01Rev3)
        {
            PrintArea = "PDF",
            StartPage = 1
        };
        /// <summary>
        /// The fourth and last constructed barcode definition, with FormKey Muster01Rev3 and
        /// template field bcField3 like 1c, but a slightly different box. Read as origin plus size,
        /// it runs from 25 to 50 across and from 28 to 33 down, against 27 to 52 and 29 to 35 for
        /// 1c. Muster19Rev1_BarcodeFields1 is assigned from it, so a change here affects that form
        /// too.
        /// </summary>
        public static readonly BarcodeFields Muster01Rev3_BarcodeFields1a = new BarcodeFields
        {
            FormKey = Muster01Rev3,
            BarcodeArea = "BC",
            BarcodeLeft = 25,
            BarcodeTop = 28,
            BarcodeWidth = 25,
            BarcodeHeight = 5,
            Templatefield = "bcField3",
            FieldName = "Etikett",
            AreaType = "F,FL"
        };
        #endregion

        #region Muster02
        public static FormResolutionKey Muster02 = new FormResolutionKey("Muster_02");
        /// <summary>
        /// Same settings as Muster01. The FormFields is built with the Muster02 key, while the
        /// barcode entries below still carry Muster01's key.
        /// </summary>
        public static readonly FormFields Muster02_FormFields = new FormFields(Muster02)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        /// <summary>
        /// Muster02 defines no barcode of its own. Its 2a and 2b entries take Muster01's 1a and 1c
        /// values, including FormKey Muster01, and the barcode list at the end names them
        /// separately.
        /// </summary>
        public static readonly BarcodeFields Muster02_BarcodeFields2a = Muster01_BarcodeFields1a;
        public static readonly BarcodeFields Muster02_BarcodeFields2b = Muster01_BarcodeFields1c;
        public static FormResolutionKey Muster02Rev1 = new FormResolutionKey("Muster_02_Rev1");
        public static readonly FormFields Muster02Rev1_FormFields = new FormFields(Muster02Rev1)
        {
            PrintArea = "PDF",
            StartPage = 1
        };
        /// <summary>
        /// This is assigned from Muster01Rev1_BarcodeFields1a, which was itself assigned from
        /// Muster01_BarcodeFields1a, so the value is again Muster01's. Both sources sit above, as
        /// textual initialization order requires; otherwise this field would read a default value.
        /// </summary>
        public static readonly BarcodeFields Muster02Rev1_BarcodeFields2a = Muster01Rev1_BarcodeFields1a;
        /// <summary>
        /// Chains the same way, through Muster01Rev1's 1c entry back to Muster01's 1c definition.
        /// </summary>
        public static readonly BarcodeFields Muster02Rev1_BarcodeFields2b = Muster01Rev1_BarcodeFields1c;
        #endregion

        #region Muster03
        public static FormResolutionKey Muster03 = new FormResolutionKey("Muster_03");
        /// <summary>
        /// Muster03 is the only form in this class with PrintArea "COUPON"; its StartPage is the
        /// usual 1.
        /// </summary>
        public static readonly FormFields Muster03_FormFields = new FormFields(Muster03)
        {
          PrintArea = "COUPON",
          StartPage = 1
        };
        /// <summary>
        /// Muster03's single barcode entry is Muster01's 1c value, with the small box and template
        /// field bcField3.
        /// </summary>
        public static readonly BarcodeFields Muster03_BarcodeFields = Muster01_BarcodeFields1c;
        #endregion

        #region Muster04
        public static FormResolutionKey Muster04 = new FormResolutionKey("Muster_04");
        /// <summary>
        /// Muster04 and all four of its revisions use StartPage -1, where Muster01 to 03 use 1. The
        /// value is passed through unchanged, so a new revision needs it stated explicitly like the
        /// others.
        /// </summary>
        public static readonly FormFields Muster04_FormFields = new FormFields(Muster04)
        {
            PrintArea = "PDF",
            StartPage = -1
        };
        public static FormResolutionKey Muster04Rev1 = new FormResolutionKey("Muster_04_Rev1");
        public static readonly FormFields Muster04Rev1_FormFields = new FormFields(Muster04Rev1)
        {
            PrintArea = "PDF",
            StartPage = -1
        };
        public static FormResolutionKey Muster04Rev2 = new FormResolutionKey("Muster_04_Rev2");
        public static readonly FormFields Muster04Rev2_FormFields = new FormFields(Muster04Rev2)
        {
            PrintArea = "PDF",
            StartPage = -1
        };
        public static FormResolutionKey Muster04Rev3 = new FormResolutionKey("Muster_04_Rev3");
        public static readonly FormFields Muster04Rev3_FormFields = new FormFields(Muster04Rev3)
        {
            PrintArea = "PDF",
            StartPage = -1
        };
        public static FormResolutionKey Muster04Rev4 = new FormResolutionKey("Muster_04_Rev4");
        /// <summary>
        /// Rev4 closes a run of five FormFields with identical settings; only the key passed to the
        /// constructor differs.
        /// </summary>
        public static readonly FormFields Muster04Rev4_FormFields = new FormFields(Muster04Rev4)
        {
            PrintArea = "PDF",
            StartPage = -1
        };
        /// <summary>
        /// Only Rev3 and Rev4 of Muster04 have barcode entries, and both take Muster01's 1c value.
        /// The base form and Rev1/Rev2 appear in neither barcode position.
        /// </summary>
        public static readonly BarcodeFields Muster04Rev3_BarcodeFields = Muster01_BarcodeFields1c;
        public static readonly BarcodeFields Muster04Rev4_BarcodeFields = Muster01_BarcodeFields1c;
        #endregion

        #region Muster05
        /// <summary>
        /// The key's name string is "Muster_05"; the 02 in the field names of this region does not
        /// appear in it.
        /// </summary>
        public static FormResolutionKey Muster0502 = new FormResolutionKey("Muster_05");
        /// <summary>
        /// Standard PDF settings with StartPage 1, repeated unchanged for Rev1 below.
        /// </summary>
        public static readonly FormFields Muster0502_FormFields = new FormFields(Muster0502)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        public static FormResolutionKey Muster0502Rev1 = new FormResolutionKey("Muster_05_Rev1");

        public static readonly FormFields Muster0502Rev1_FormFields = new FormFields(Muster0502Rev1)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        #endregion

        #region Muster06
        public static FormResolutionKey Muster06 = new FormResolutionKey("Muster_06");
        /// <summary>
        /// Muster06 uses the usual settings. Its barcode below switches from Muster01's 1c value to
        /// 1a for Rev1.
        /// </summary>
        public static readonly FormFields Muster06_FormFields = new FormFields(Muster06)
      {
        PrintArea = "PDF",
        StartPage = 1
      };
        /// <summary>
        /// Muster06 takes the small 1c box with template field bcField3.
        /// </summary>
        public static readonly BarcodeFields Muster06_BarcodeFields =Muster01_BarcodeFields1c;
        public static FormResolutionKey Muster06Rev1 = new FormResolutionKey("Muster_06_Rev1");
        public static readonly FormFields Muster06Rev1_FormFields = new FormFields(Muster06Rev1)
      {
        PrintArea = "PDF",
        StartPage = 1
      };
        /// <summary>
        /// Rev1 takes the larger 1a box with template field bcField1. A revision can change the
        /// barcode definition it points to while keeping identical FormFields settings.
        /// </summary>
        public static readonly BarcodeFields Muster06Rev1_BarcodeFields = Muster01_BarcodeFields1a;
        #endregion

        #region Muster07
        public static FormResolutionKey Muster07 = new FormResolutionKey("Muster_07");
        /// <summary>
        /// Muster07 and Muster08 below have a FormFields with StartPage -1 but no barcode entry, so
        /// neither appears in the barcode list at the end.
        /// </summary>
        public static readonly FormFields Muster07_FormFields = new FormFields(Muster07)
        {
          PrintArea = "PDF",
          StartPage = -1
        };
        #endregion

        #region Muster08
        public static FormResolutionKey Muster08 = new FormResolutionKey("Muster_08");
        public static readonly FormFields Muster08_FormFields = new FormFields(Muster08)
        {
          PrintArea = "PDF",
          StartPage = -1
        };
        #endregion
 
        #region Muster08A
        public static FormResolutionKey Muster08A = new FormResolutionKey("Muster_08A");
        /// <summary>
        /// Muster08A is the only form here with PrintArea "MANPRINT"; its StartPage of -1 matches
        /// Muster08.
        /// </summary>
        public static readonly FormFields Muster08A_FormFields = new FormFields(Muster08A)
        {
          PrintArea = "MANPRINT",
          StartPage = -1
        };
        #endregion

        #region Muster09
        public static FormResolutionKey Muster09 = new FormResolutionKey("Muster_09");
        /// <summary>
        /// Muster09 keeps StartPage -1 and adds a barcode entry. Its Rev3 below is the only
        /// revision of this form declared.
        /// </summary>
        public static readonly FormFields Muster09_FormFields = new FormFields(Muster09)
        {
          PrintArea = "PDF",
          StartPage = -1
        };
        /// <summary>
        /// Assigned from Muster01's 1a entry, so the FormKey it carries is Muster01, not Muster09.
        /// Rev3 below does the same.
        /// </summary>
        public static readonly BarcodeFields Muster09_BarcodeFields = Muster01_BarcodeFields1a;
        public static FormResolutionKey Muster09Rev3 = new FormResolutionKey("Muster_09_Rev3");
        public static readonly FormFields Muster09Rev3_FormFields = new FormFields(Muster09Rev3)
        {
            PrintArea = "PDF",
            StartPage = -1
        };
        /// <summary>
        /// Same source as the base form, so base and Rev3 share the 1a box and bcField1.
        /// </summary>
        public static readonly BarcodeFields Muster09Rev3_BarcodeFields = Muster01_BarcodeFields1a;
        #endregion

        #region Muster10
        public static FormResolutionKey Muster10 = new FormResolutionKey("Muster_10");
        /// <summary>
        /// Muster10 and Rev1 to Rev3 all use StartPage -1, and each has one barcode entry assigned
        /// from Muster01's 1a value.
        /// </summary>
        public static readonly FormFields Muster10_FormFields = new FormFields(Muster10)
        {
            PrintArea = "PDF",
            StartPage = -1
        };
        /// <summary>
        /// The barcode list at the end names this entry and those of the three revisions twice
        /// each. Every one of them is Muster01's 1a value.
        /// </summary>
        public static readonly BarcodeFields Muster10_BarcodeFields = Muster01_BarcodeFields1a;
        public static FormResolutionKey Muster10Rev1 = new FormResolutionKey("Muster_10_Rev1");
        public static readonly FormFields Muster10Rev1_FormFields = new FormFields(Muster10Rev1)
        {
          PrintArea = "PDF",
          StartPage = -1
        };
        public static readonly BarcodeFields Muster10Rev1_BarcodeFields = Muster01_BarcodeFields1a;
        public static FormResolutionKey Muster10Rev2 = new FormResolutionKey("Muster_10_Rev2");
        public static readonly FormFields Muster10Rev2_FormFields = new FormFields(Muster10Rev2)
        {
          PrintArea = "PDF",
          StartPage = -1
        };
        public static readonly BarcodeFields Muster10Rev2_BarcodeFields = Muster01_BarcodeFields1a;
        public static FormResolutionKey Muster10Rev3 = new FormResolutionKey("Muster_10_Rev3");
        public static readonly FormFields Muster10Rev3_FormFields = new FormFields(Muster10Rev3)
        {
          PrintArea = "PDF",
          StartPage = -1
        };
        public static readonly BarcodeFields Muster10Rev3_BarcodeFields = Muster01_BarcodeFields1a;
        #endregion

        #region Muster10a
        public static FormResolutionKey Muster10a = new FormResolutionKey("Muster_10A");
        /// <summary>
        /// Muster10a and its Rev1 are the only forms here with StartPage 3; all others use 1, -1, 0
        /// or leave it unset.
        /// </summary>
        public static readonly FormFields Muster10a_FormFields = new FormFields(Muster10a)
        {
          PrintArea = "PDF",
          StartPage = 3
        };
        /// <summary>
        /// Muster10a uses the small 1c box, where Muster10 above uses 1a.
        /// </summary>
        public static readonly BarcodeFields Muster10a_BarcodeFields = Muster01_BarcodeFields1c;
        public static FormResolutionKey Muster10aRev1 = new FormResolutionKey("Muster_10A_Rev1");
        public static readonly FormFields Muster10aRev1_FormFields = new FormFields(Muster10aRev1)
        {
          PrintArea = "PDF",
          StartPage = 3
        };
        /// <summary>
        /// Rev1 keeps the same 1c value as the base Muster10a.
        /// </summary>
        public static readonly BarcodeFields Muster10aRev1_BarcodeFields = Muster01_BarcodeFields1c;
        #endregion

        #region Muster10c
        public static FormResolutionKey Muster10c = new FormResolutionKey("Muster_10C");
        /// <summary>
        /// Muster10c and Rev1 have plain PDF settings with StartPage 1 and no barcode entry.
        /// </summary>
        public static readonly FormFields Muster10c_FormFields = new FormFields(Muster10c)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        public static FormResolutionKey Muster10cRev1 = new FormResolutionKey("Muster_10C_Rev1");
        public static readonly FormFields Muster10cRev1_FormFields = new FormFields(Muster10cRev1)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        #endregion
 
        #region Muster11
        public static FormResolutionKey MusterOEGD = new FormResolutionKey("Muster_OEGD");
        public static readonly FormFields MusterOEGD_FormFields = new FormFields
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        public static FormResolutionKey MusterOEGDRev1 = new FormResolutionKey("Muster_OEGD_Rev1");
        public static readonly FormFields MusterOEGDRev1_FormFields = new FormFields
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        public static FormResolutionKey Muster11 = new FormResolutionKey("Muster_11");
        /// <summary>
        /// Muster11 keeps the usual settings, and unlike the two keys just above it, its FormFields
        /// receives its own key.
        /// </summary>
        public static readonly FormFields Muster11_FormFields = new FormFields(Muster11)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        #endregion

        #region Muster12
        public static FormResolutionKey Muster12 = new FormResolutionKey("Muster_12");
        /// <summary>
        /// Muster12 heads the revision chain below, whose keys are built from this key's UniqueName
        /// instead of literal strings.
        /// </summary>
        public static readonly FormFields Muster12_FormFields = new FormFields(Muster12)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        public static FormResolutionKey Muster12VALRODEX = new FormResolutionKey("Muster_12_VALRODEX");
        /// <summary>
        /// The name string extends Muster12's with a suffix. Its own revisions further down append
        /// to this key's UniqueName.
        /// </summary>
        public static readonly FormFields Muster12VALRODEX_FormFields = new FormFields(Muster12VALRODEX)
        {
          PrintArea = "PDF",
          StartPage = 1
        };

        /// <summary>
        /// This revision key is built from Muster12.UniqueName plus "_Rev1". If UniqueName returns
        /// the name given to the constructor, the result is "Muster_12_Rev1", the same string a
        /// literal would give. Muster12 must stay above this line, or the initializer reads the
        /// field's default value.
        /// </summary>
        public static FormResolutionKey Muster12Rev1 = new FormResolutionKey(FormularDefinitions.Muster12.UniqueName + "_Rev1");
        public static readonly FormFields Muster12Rev1_FormFields = new FormFields(Muster12Rev1)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        /// <summary>
        /// This key appends to Rev1, not to the base key. With UniqueName returning the
        /// constructor's name, it becomes "Muster_12_Rev1_Rev2" rather than "Muster_12_Rev2".
        /// </summary>
        public static FormResolutionKey Muster12Rev2 = new FormResolutionKey(FormularDefinitions.Muster12Rev1.UniqueName + "_Rev2");
        /// <summary>
        /// This FormFields and several below it are not readonly, so another assignment could
        /// replace them. The validation list at the end keeps the value it read during
        /// initialization, whatever the field holds later.
        /// </summary>
        public static FormFields Muster12Rev2_FormFields = new FormFields(Muster12Rev2)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        /// <summary>
        /// Depends on Muster12VALRODEX being initialized first and yields "Muster_12_VALRODEX_Rev1".
        /// </summary>
        public static FormResolutionKey Muster12VALRODEXRev1 = new FormResolutionKey(FormularDefinitions.Muster12VALRODEX.UniqueName + "_Rev1");
        public static readonly FormFields Muster12VALRODEXRev1_FormFields = new FormFields(Muster12VALRODEXRev1)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        /// <summary>
        /// Chains on the VALRODEX Rev1 name and gives "Muster_12_VALRODEX_Rev1_Rev2". Keep it below
        /// Muster12VALRODEXRev1.
        /// </summary>
        public static FormResolutionKey Muster12VALRODEXRev2 = new FormResolutionKey(FormularDefinitions.Muster12VALRODEXRev1.UniqueName + "_Rev2");
        public static FormFields Muster12VALRODEXRev2_FormFields = new FormFields(Muster12VALRODEXRev2)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        /// <summary>
        /// Chained on Rev2, this gives "Muster_12_Rev1_Rev2_Rev3", assuming UniqueName returns the
        /// constructor's name. Rev2 must remain declared above it.
        /// </summary>
        public static FormResolutionKey Muster12Rev3 = new FormResolutionKey(FormularDefinitions.Muster12Rev2.UniqueName + "_Rev3");
        public static FormFields Muster12Rev3_FormFields = new FormFields(Muster12Rev3)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        /// <summary>
        /// This extends the chain once more to "Muster_12_Rev1_Rev2_Rev3_Rev4". Renaming the base
        /// key, or any earlier revision, changes all four revision names.
        /// </summary>
        public static FormResolutionKey Muster12Rev4 = new FormResolutionKey(FormularDefinitions.Muster12Rev3.UniqueName + "_Rev4");
        public static FormFields Muster12Rev4_FormFields = new FormFields(Muster12Rev4)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        /// <summary>
        /// Appends to the Rev3 name and gives "Muster_12_Rev1_Rev2_Rev3_WELDELOR". Renaming
        /// Muster12Rev3 silently renames this key as well.
        /// </summary>
        public static FormResolutionKey Muster12Rev3_WELDELOR = new FormResolutionKey(FormularDefinitions.Muster12Rev3.UniqueName + "_WELDELOR");
        public static FormFields Muster12Rev3_WELDELOR_FormFields = new FormFields(Muster12Rev3_WELDELOR)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        #endregion

        #region Muster13
        public static FormResolutionKey Muster13Neu = new FormResolutionKey("Muster_13_Neu");
        public static readonly FormFields Muster13Neu_FormFields = new FormFields
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        public static FormResolutionKey Muster13 = new FormResolutionKey("Muster_13");
        /// <summary>
        /// Muster13 uses StartPage 1, while its Rev1 to Rev4 below switch to -1.
        /// </summary>
        public static readonly FormFields Muster13_FormFields = new FormFields(Muster13)
        {
          PrintArea = "PDF",
          StartPage = 1
        };

        public static FormResolutionKey Muster13Rev1 = new FormResolutionKey("Muster_13_Rev1");
        /// <summary>
        /// From Rev1 on, Muster13 uses StartPage -1. A revision can change StartPage relative to
        /// its base form, so each value has to be read from its own entry.
        /// </summary>
        public static readonly FormFields Muster13Rev1_FormFields = new FormFields(Muster13Rev1)
        {
          PrintArea = "PDF",
          StartPage = -1
        };
        public static FormResolutionKey Muster13Rev2 = new FormResolutionKey("Muster_13_Rev2");
        public static readonly FormFields Muster13Rev2_FormFields = new FormFields(Muster13Rev2)
        {
          PrintArea = "PDF",
          StartPage = -1
        };
        public static FormResolutionKey Muster13Rev3 = new FormResolutionKey("Muster_13_Rev3");
        public static readonly FormFields Muster13Rev3_FormFields = new FormFields(Muster13Rev3)
        {
          PrintArea = "PDF",
          StartPage = -1
        };
        public static FormResolutionKey Muster13Rev4 = new FormResolutionKey("Muster_13_Rev4");
        public static readonly FormFields Muster13Rev4_FormFields = new FormFields(Muster13Rev4)
        {
          PrintArea = "PDF",
          StartPage = -1
        };
        public static FormResolutionKey Muster13PhH = new FormResolutionKey("Muster_13_PhH");
        /// <summary>
        /// The PhH variant starts at -1. Its Rev1 and Rev2 use 1 and Rev3 returns to -1, so
        /// StartPage is not monotonic across revisions.
        /// </summary>
        public static readonly FormFields Muster13PhH_FormFields = new FormFields(Muster13PhH)
        {
          PrintArea = "PDF",
          StartPage = -1
        };

        public static FormResolutionKey Muster13PhHRev1 = new FormResolutionKey("Muster_13_PhH_Rev1");
        /// <summary>
        /// Rev1 of the PhH variant sets StartPage 1, unlike the base PhH entry and Rev3.
        /// </summary>
        public static readonly FormFields Muster13PhHRev1_FormFields = new FormFields(Muster13PhHRev1)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        public static FormResolutionKey Muster13PhHRev2 = new FormResolutionKey("Muster_13_PhH_Rev2");
        public static readonly FormFields Muster13PhHRev2_FormFields = new FormFields(Muster13PhHRev2)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        public static FormResolutionKey Muster13PhHRev3 = new FormResolutionKey("Muster_13_PhH_Rev3");
        /// <summary>
        /// PhH Rev3 returns to -1, matching the base PhH entry rather than Rev1 and Rev2.
        /// </summary>
        public static readonly FormFields Muster13PhHRev3_FormFields = new FormFields(Muster13PhHRev3)
        {
          PrintArea = "PDF",
          StartPage = -1
        };
        public static FormResolutionKey Muster13PoH = new FormResolutionKey("Muster_13_PoH");
        /// <summary>
        /// The PoH variant and all three of its revisions use StartPage -1 throughout.
        /// </summary>
        public static readonly FormFields Muster13PoH_FormFields = new FormFields(Muster13PoH)
        {
          PrintArea = "PDF",
          StartPage = -1
        };

        public static FormResolutionKey Muster13PoHRev1 = new FormResolutionKey("Muster_13_PoH_Rev1");
        public static readonly FormFields Muster13PoHRev1_FormFields = new FormFields(Muster13PoHRev1)
        {
          PrintArea = "PDF",
          StartPage = -1
        };
        public static FormResolutionKey Muster13PoHRev2 = new FormResolutionKey("Muster_13_PoH_Rev2");
        public static readonly FormFields Muster13PoHRev2_FormFields = new FormFields(Muster13PoHRev2)
        {
          PrintArea = "PDF",
          StartPage = -1
        };
        public static FormResolutionKey Muster13PoHRev3 = new FormResolutionKey("Muster_13_PoH_Rev3");
        public static readonly FormFields Muster13PoHRev3_FormFields = new FormFields(Muster13PoHRev3)
        {
          PrintArea = "PDF",
          StartPage = -1
        };
        public static FormResolutionKey Muster13Phys = new FormResolutionKey("Muster_13_Phys");
        /// <summary>
        /// Phys and Podo each have a single entry with StartPage -1 and no revisions declared.
        /// </summary>
        public static readonly FormFields Muster13Phys_FormFields = new FormFields(Muster13Phys)
        {
          PrintArea = "PDF",
          StartPage = -1
        };
        public static FormResolutionKey Muster13Podo = new FormResolutionKey("Muster_13_Podo");
        public static readonly FormFields Muster13Podo_FormFields = new FormFields(Muster13Podo)
        {
          PrintArea = "PDF",
          StartPage = -1
        };
        #endregion

        #region Muster14
        public static FormResolutionKey Muster14 = new FormResolutionKey("Muster_14");
        /// <summary>
        /// Muster14, its four revisions, the H variant with its three revisions, and the Logo
        /// variant below all use PDF with StartPage 1.
        /// </summary>
        public static readonly FormFields Muster14_FormFields = new FormFields(Muster14)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        public static FormResolutionKey Muster14Rev1 = new FormResolutionKey("Muster_14_Rev1");
        public static readonly FormFields Muster14Rev1_FormFields = new FormFields(Muster14Rev1)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        public static FormResolutionKey Muster14Rev2 = new FormResolutionKey("Muster_14_Rev2");
        public static readonly FormFields Muster14Rev2_FormFields = new FormFields(Muster14Rev2)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        public static FormResolutionKey Muster14Rev3 = new FormResolutionKey("Muster_14_Rev3");
        public static readonly FormFields Muster14Rev3_FormFields = new FormFields(Muster14Rev3)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        public static FormResolutionKey Muster14Rev4 = new FormResolutionKey("Muster_14_Rev4");
        public static readonly FormFields Muster14Rev4_FormFields = new FormFields(Muster14Rev4)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        public static FormResolutionKey Muster14H = new FormResolutionKey("Muster_14_Heddesdorf");
        public static readonly FormFields Muster14H_FormFields = new FormFields(Muster14H)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        public static FormResolutionKey Muster14HRev1 = new FormResolutionKey("Muster_14_Heddesdorf_Rev1");
        public static readonly FormFields Muster14HRev1_FormFields = new FormFields(Muster14HRev1)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        public static FormResolutionKey Muster14HRev2 = new FormResolutionKey("Muster_14_Heddesdorf_Rev2");
        public static readonly FormFields Muster14HRev2_FormFields = new FormFields(Muster14HRev2)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        public static FormResolutionKey Muster14HRev3 = new FormResolutionKey("Muster_14_Heddesdorf_Rev3");
        public static readonly FormFields Muster14HRev3_FormFields = new FormFields(Muster14HRev3)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        public static FormResolutionKey Muster14Logo = new FormResolutionKey("Muster_14_Logo");
        /// <summary>
        /// The Logo variant has its own key and FormFields but no revisions in this class.
        /// </summary>
        public static readonly FormFields Muster14Logo_FormFields = new FormFields(Muster14Logo)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        public static FormResolutionKey Muster15 = new FormResolutionKey("Muster_15");
        /// <summary>
        /// Muster15 sets only PrintArea, so StartPage keeps whatever the constructor assigns.
        /// Muster81 below reuses this entry.
        /// </summary>
        public static readonly FormFields Muster15_FormFields = new FormFields(Muster15)
        {
          PrintArea = "PDF"
        };
        /// <summary>
        /// Muster15's barcode entry is Muster01's 1a value, so its FormKey is Muster01.
        /// </summary>
        public static readonly BarcodeFields Muster15_BarcodeFields1a = Muster01_BarcodeFields1a;
        public static FormResolutionKey Muster18 = new FormResolutionKey("Muster_18");
        /// <summary>
        /// Muster18 uses -1. Rev1 switches to 1, Rev2 to Rev4 return to -1, and the H variant and
        /// Ergo use 1.
        /// </summary>
        public static readonly FormFields Muster18_FormFields = new FormFields(Muster18)
        {
          PrintArea = "PDF",
          StartPage = -1
        };

        public static FormResolutionKey Muster18Rev1 = new FormResolutionKey("Muster_18_Rev1");
        /// <summary>
        /// The one Muster18 revision with StartPage 1; its neighbours Rev2 to Rev4 use -1.
        /// </summary>
        public static readonly FormFields Muster18Rev1_FormFields = new FormFields(Muster18Rev1)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        public static FormResolutionKey Muster18Rev2 = new FormResolutionKey("Muster_18_Rev2");
        public static readonly FormFields Muster18Rev2_FormFields = new FormFields(Muster18Rev2)
        {
          PrintArea = "PDF",
          StartPage = -1
        };
        public static FormResolutionKey Muster18Rev3 = new FormResolutionKey("Muster_18_Rev3");
        public static readonly FormFields Muster18Rev3_FormFields = new FormFields(Muster18Rev3)
        {
          PrintArea = "PDF",
          StartPage = -1
        };
        public static FormResolutionKey Muster18Rev4 = new FormResolutionKey("Muster_18_Rev4");
        public static readonly FormFields Muster18Rev4_FormFields = new FormFields(Muster18Rev4)
        {
          PrintArea = "PDF",
          StartPage = -1
        };
        public static FormResolutionKey Muster18H = new FormResolutionKey("Muster_18_Heddesdorf");
        public static readonly FormFields Muster18H_FormFields = new FormFields(Muster18H)
        {
          PrintArea = "PDF",
          StartPage = 1
        };

        public static FormResolutionKey Muster18HRev1 = new FormResolutionKey("Muster_18_Heddesdorf_Rev1");
        public static readonly FormFields Muster18HRev1_FormFields = new FormFields(Muster18HRev1)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        public static FormResolutionKey Muster18HRev2 = new FormResolutionKey("Muster_18_Heddesdorf_Rev2");
        public static readonly FormFields Muster18HRev2_FormFields = new FormFields(Muster18HRev2)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        public static FormResolutionKey Muster18HRev3 = new FormResolutionKey("Muster_18_Heddesdorf_Rev3");
        public static readonly FormFields Muster18HRev3_FormFields = new FormFields(Muster18HRev3)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        public static FormResolutionKey Muster18Ergo = new FormResolutionKey("Muster_18_Ergo");
        /// <summary>
        /// The Ergo variant uses StartPage 1, like the H variant and unlike the base Muster18.
        /// </summary>
        public static readonly FormFields Muster18Ergo_FormFields = new FormFields(Muster18Ergo)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        #endregion

        #region Muster19
        public static FormResolutionKey Muster19 = new FormResolutionKey("Muster_19");
        /// <summary>
        /// There is no object initializer here, so neither PrintArea nor StartPage is set and both
        /// keep whatever the constructor assigns. Rev1 below is built the same way.
        /// </summary>
        public static readonly FormFields Muster19_FormFields = new FormFields(Muster19);

        /// <summary>
        /// Muster19 carries two barcodes: the 1a box with bcField1 and the 1c box with bcField3,
        /// both with FormKey Muster01.
        /// </summary>
        public static readonly BarcodeFields Muster19_BarcodeFields1 = Muster01_BarcodeFields1a;
        public static readonly BarcodeFields Muster19_BarcodeFields2 = Muster01_BarcodeFields1c;
        public static FormResolutionKey Muster19Rev1 = new FormResolutionKey("Muster_19_Rev1");
        public static readonly FormFields Muster19Rev1_FormFields = new FormFields(Muster19Rev1);

        /// <summary>
        /// This is the only entry taken from Muster01Rev3's barcode definition. Rev1's first
        /// barcode is therefore the 25 by 5 box with bcField3 instead of the 60 by 16 box the base
        /// Muster19 uses.
        /// </summary>
        public static readonly BarcodeFields Muster19Rev1_BarcodeFields1 = Muster01Rev3_BarcodeFields1a;
        /// <summary>
        /// The second barcode of Rev1 keeps Muster01's 1c value, as for the base form, so Rev1 has
        /// two bcField3 entries.
        /// </summary>
        public static readonly BarcodeFields Muster19Rev1_BarcodeFields2 = Muster01_BarcodeFields1c;
        #endregion

        #region Muster20
        public static FormResolutionKey Muster20 = new FormResolutionKey("Muster_20");
        public static readonly FormFields Muster20_FormFields = new FormFields(Muster20){
          PrintArea = "PDF",
          StartPage = 1};
        public static FormResolutionKey Muster20Rev1 = new FormResolutionKey("Muster_20_Rev1");
        public static readonly FormFields Muster20Rev1_FormFields = new FormFields(Muster20Rev1)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        public static FormResolutionKey Muster20Rev2 = new FormResolutionKey("Muster_20_Rev2");
        public static readonly FormFields Muster20Rev2_FormFields = new FormFields(Muster20Rev2)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        #endregion

        #region Muster21
        public static FormResolutionKey Muster21 = new FormResolutionKey("Muster_21");
        /// <summary>
        /// Muster21 and its three revisions use StartPage -1; only Rev2 and Rev3 have barcode
        /// entries.
        /// </summary>
        public static readonly FormFields Muster21_FormFields = new FormFields(Muster21)
        {
          PrintArea = "PDF",
          StartPage = -1
        };
        public static FormResolutionKey Muster21Rev1 = new FormResolutionKey("Muster_21_Rev1");
        public static readonly FormFields Muster21Rev1_FormFields = new FormFields(Muster21Rev1)
        {
          PrintArea = "PDF",
          StartPage = -1
        };
        public static FormResolutionKey Muster21Rev2 = new FormResolutionKey("Muster_21_Rev2");
        public static readonly FormFields Muster21Rev2_FormFields = new FormFields(Muster21Rev2)
        {
          PrintArea = "PDF",
          StartPage = -1
        };
        /// <summary>
        /// Rev2 and Rev3 each take Muster01's 1c value. In the barcode list at the end Rev3 appears
        /// in the first block and Rev2 in the second.
        /// </summary>
        public static readonly BarcodeFields Muster21Rev2_BarcodeFields = Muster01_BarcodeFields1c;
        public static FormResolutionKey Muster21Rev3 = new FormResolutionKey("Muster_21_Rev3");
        public static readonly FormFields Muster21Rev3_FormFields = new FormFields(Muster21Rev3)
        {
          PrintArea = "PDF",
          StartPage = -1
        };
        public static readonly BarcodeFields Muster21Rev3_BarcodeFields = Muster01_BarcodeFields1c;
        #endregion

        #region Muster22
        public static FormResolutionKey Muster22 = new FormResolutionKey("Muster_22");
        public static readonly FormFields Muster22_FormFields = new FormFields(Muster22)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        #endregion

        #region Muster26
        public static FormResolutionKey Muster26 = new FormResolutionKey("Muster_26");
        /// <summary>
        /// Muster26 and Rev1 share plain PDF settings with StartPage 1 and have no barcodes.
        /// </summary>
        public static readonly FormFields Muster26_FormFields = new FormFields(Muster26)
        {
          PrintArea = "PDF",
          StartPage = 1
        };

        public static FormResolutionKey Muster26Rev1 = new FormResolutionKey("Muster_26_Rev1");
        public static readonly FormFields Muster26Rev1_FormFields = new FormFields(Muster26Rev1)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        #endregion

        #region Muster27
        public static FormResolutionKey Muster27 = new FormResolutionKey("Muster_27");
        public static readonly FormFields Muster27_FormFields = new FormFields(Muster27)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        #endregion

        #region Muster28
        public static FormResolutionKey Muster28 = new FormResolutionKey("Muster_28");
        /// <summary>
        /// Muster28 and its Rev1 repeat the standard PDF and StartPage 1 pair.
        /// </summary>
        public static readonly FormFields Muster28_FormFields = new FormFields(Muster28)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        public static FormResolutionKey Muster28Rev1 = new FormResolutionKey("Muster_28_Rev1");
        public static readonly FormFields Muster28Rev1_FormFields = new FormFields(Muster28Rev1)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        #endregion

        #region Muster30
        public static FormResolutionKey Muster30 = new FormResolutionKey("Muster_30");
        /// <summary>
        /// Muster30 keeps the usual settings and adds one barcode entry taken from Muster01's 1a
        /// value.
        /// </summary>
        public static readonly FormFields Muster30_FormFields = new FormFields(Muster30)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        public static readonly BarcodeFields Muster30_BarcodeFields = Muster01_BarcodeFields1a;
        #endregion

        #region Muster36
        public static FormResolutionKey Muster36 = new FormResolutionKey("Muster_36");
        /// <summary>
        /// Muster36 has a FormFields with StartPage -1, no revisions and no barcode.
        /// </summary>
        public static readonly FormFields Muster36_FormFields = new FormFields(Muster36)
        {
          PrintArea = "PDF",
          StartPage = -1
        };
        #endregion

        #region Muster39
        public static FormResolutionKey Muster39 = new FormResolutionKey("Muster_39");
        /// <summary>
        /// Muster39 and every revision take their barcode entries from Muster01's 1c value. Rev2 is
        /// the only one with StartPage -1.
        /// </summary>
        public static readonly FormFields Muster39_FormFields = new FormFields(Muster39)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        /// <summary>
        /// The d and b entries are two names for the same 1c value, so both point at the same box
        /// and template field bcField3.
        /// </summary>
        public static readonly BarcodeFields Muster39_BarcodeFieldsd = Muster01_BarcodeFields1c;
        public static readonly BarcodeFields Muster39_BarcodeFieldsb = Muster01_BarcodeFields1c;
        public static FormResolutionKey Muster39Rev2 = new FormResolutionKey("Muster_39_Rev2");
        /// <summary>
        /// Rev2 uses StartPage -1 while the base form and Rev3 to Rev5 use 1.
        /// </summary>
        public static readonly FormFields Muster39Rev2_FormFields = new FormFields(Muster39Rev2)
        {
          PrintArea = "PDF",
          StartPage = -1
        };

        /// <summary>
        /// Rev2 repeats the base form's d and b pair, both taken from 1c.
        /// </summary>
        public static readonly BarcodeFields Muster39Rev2_BarcodeFieldsd = Muster01_BarcodeFields1c;
        public static readonly BarcodeFields Muster39Rev2_BarcodeFieldsb = Muster01_BarcodeFields1c;
        public static FormResolutionKey Muster39Rev3 = new FormResolutionKey("Muster_39_Rev3");
        public static readonly FormFields Muster39Rev3_FormFields = new FormFields(Muster39Rev3)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        /// <summary>
        /// Rev3 has the same d and b pair from 1c.
        /// </summary>
        public static readonly BarcodeFields Muster39Rev3_BarcodeFieldsd = Muster01_BarcodeFields1c;
        public static readonly BarcodeFields Muster39Rev3_BarcodeFieldsb = Muster01_BarcodeFields1c;
        public static FormResolutionKey Muster39Rev4 = new FormResolutionKey("Muster_39_Rev4");
        public static readonly FormFields Muster39Rev4_FormFields = new FormFields(Muster39Rev4)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        /// <summary>
        /// Rev4 declares a single barcode entry where the other Muster39 revisions declare two, and
        /// it is absent from the barcode list at the end.
        /// </summary>
        public static readonly BarcodeFields Muster39Rev4_BarcodeFields = Muster01_BarcodeFields1c;
        public static FormResolutionKey Muster39Rev5 = new FormResolutionKey("Muster_39_Rev5");
        public static readonly FormFields Muster39Rev5_FormFields = new FormFields(Muster39Rev5)
        {
          PrintArea = "PDF",
          StartPage = 1
        };

        /// <summary>
        /// Rev5 names its two entries 39a and 39b instead of d and b. Both still take Muster01's 1c
        /// value.
        /// </summary>
        public static readonly BarcodeFields Muster39Rev5_BarcodeFields39a = Muster01_BarcodeFields1c;
        public static readonly BarcodeFields Muster39Rev5_BarcodeFields39b = Muster01_BarcodeFields1c;
        #endregion

        #region Muster40
        public static FormResolutionKey Muster40 = new FormResolutionKey("Muster_40");
        /// <summary>
        /// Muster40 uses -1 and its Rev1 uses 1.
        /// </summary>
        public static readonly FormFields Muster40_FormFields = new FormFields(Muster40)
        {
          PrintArea = "PDF",
          StartPage = -1
        };

        public static FormResolutionKey Muster40Rev1 = new FormResolutionKey("Muster_40_Rev1");
        public static readonly FormFields Muster40Rev1_FormFields = new FormFields(Muster40Rev1)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        #endregion

        #region Muster52
        public static FormResolutionKey Muster52 = new FormResolutionKey("Muster_52");
        /// <summary>
        /// Muster52 and Rev1 use -1, while the HzV variant below uses 1.
        /// </summary>
        public static readonly FormFields Muster52_FormFields = new FormFields(Muster52)
        {
          PrintArea = "PDF",
          StartPage = -1
        };
        public static FormResolutionKey Muster52Rev1 = new FormResolutionKey("Muster_52_Rev1");
        public static readonly FormFields Muster52Rev1_FormFields = new FormFields(Muster52Rev1)
        {
          PrintArea = "PDF",
          StartPage = -1
        };
        public static FormResolutionKey Muster52HzV = new FormResolutionKey("Muster_52_HzV");
        /// <summary>
        /// The HzV revision key is declared before the HzV FormFields below and has no FormFields
        /// of its own.
        /// </summary>
        public static FormResolutionKey Muster52HzVRev1 = new FormResolutionKey("Muster_52_HzV_Rev1");
        /// <summary>
        /// This is built with the HzV base key declared two lines up, not with the revision key
        /// just above it.
        /// </summary>
        public static readonly FormFields Muster52HzV_FormFields = new FormFields(Muster52HzV)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        #endregion

        #region Muster55
        public static FormResolutionKey Muster55 = new FormResolutionKey("Muster_55");
        /// <summary>
        /// Muster55 and its Rev1 set only PrintArea, so StartPage is left to the constructor.
        /// </summary>
        public static readonly FormFields Muster55_FormFields = new FormFields(Muster55)
        {
          PrintArea = "PDF"
        };

        public static FormResolutionKey Muster55Rev1 = new FormResolutionKey("Muster_55_Rev1");
        public static readonly FormFields Muster55Rev1_FormFields = new FormFields(Muster55Rev1)
        {
          PrintArea = "PDF"
        };
        #endregion

        #region Muster56
        public static FormResolutionKey Muster56 = new FormResolutionKey("Muster_56");
        /// <summary>
        /// Muster56 and Rev1 set PrintArea to an empty string literal rather than "PDF", with
        /// StartPage 1.
        /// </summary>
        public static readonly FormFields Muster56_FormFields = new FormFields(Muster56)
        {
          PrintArea = "",
          StartPage = 1
        };

        public static FormResolutionKey Muster56Rev1 = new FormResolutionKey("Muster_56_Rev1");
        public static readonly FormFields Muster56Rev1_FormFields = new FormFields(Muster56Rev1)
        {
          PrintArea = "",
          StartPage = 1
        };
        #endregion

        #region Muster60
        public static FormResolutionKey Muster60 = new FormResolutionKey("Muster_60");
        /// <summary>
        /// Muster60 and its four revisions all keep PDF with StartPage 1, each with a literal
        /// revision name.
        /// </summary>
        public static readonly FormFields Muster60_FormFields = new FormFields(Muster60)
        {
          PrintArea = "PDF",
          StartPage = 1
        };

        public static FormResolutionKey Muster60Rev1 = new FormResolutionKey("Muster_60_Rev1");
        public static readonly FormFields Muster60Rev1_FormFields = new FormFields(Muster60Rev1)
        {
          PrintArea = "PDF",
          StartPage = 1
        };

        public static FormResolutionKey Muster60Rev2 = new FormResolutionKey("Muster_60_Rev2");
        public static readonly FormFields Muster60Rev2_FormFields = new FormFields(Muster60Rev2)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        public static FormResolutionKey Muster60Rev3 = new FormResolutionKey("Muster_60_Rev3");
        public static readonly FormFields Muster60Rev3_FormFields = new FormFields(Muster60Rev3)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        public static FormResolutionKey Muster60Rev4 = new FormResolutionKey("Muster_60_Rev4");
        public static readonly FormFields Muster60Rev4_FormFields = new FormFields(Muster60Rev4)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        #endregion

        #region Muster61
        public static FormResolutionKey Muster61 = new FormResolutionKey("Muster_61");
        /// <summary>
        /// Muster61 uses -1, Rev1 and Rev2 use 1, and Rev3 and Rev4 go back to -1.
        /// </summary>
        public static readonly FormFields Muster61_FormFields = new FormFields(Muster61)
        {
          PrintArea = "PDF",
          StartPage = -1
        };

        public static FormResolutionKey Muster61Rev1 = new FormResolutionKey("Muster_61_Rev1");
        public static readonly FormFields Muster61Rev1_FormFields = new FormFields(Muster61Rev1)
        {
          PrintArea = "PDF",
          StartPage = 1
        };

        public static FormResolutionKey Muster61Rev2 = new FormResolutionKey("Muster_61_Rev2");
        public static readonly FormFields Muster61Rev2_FormFields = new FormFields(Muster61Rev2)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        public static FormResolutionKey Muster61Rev3 = new FormResolutionKey("Muster_61_Rev3");
        public static readonly FormFields Muster61Rev3_FormFields = new FormFields(Muster61Rev3)
        {
          PrintArea = "PDF",
          StartPage = -1
        };
        public static FormResolutionKey Muster61Rev4 = new FormResolutionKey("Muster_61_Rev4");
        public static readonly FormFields Muster61Rev4_FormFields = new FormFields(Muster61Rev4)
        {
          PrintArea = "PDF",
          StartPage = -1
        };
        #endregion

        #region Muster62
        public static FormResolutionKey Muster62A = new FormResolutionKey("Muster_62_A");
        /// <summary>
        /// The A, B and C variants are separate keys with identical print settings and no
        /// revisions.
        /// </summary>
        public static readonly FormFields Muster62A_FormFields = new FormFields(Muster62A)
        {
          PrintArea = "PDF",
          StartPage = 1
        };

        public static FormResolutionKey Muster62B = new FormResolutionKey("Muster_62_B");
        public static readonly FormFields Muster62B_FormFields = new FormFields(Muster62B)
        {
          PrintArea = "PDF",
          StartPage = 1
        };

        public static FormResolutionKey Muster62C = new FormResolutionKey("Muster_62_C");
        public static readonly FormFields Muster62C_FormFields = new FormFields(Muster62C)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        #endregion

        #region Muster63
        public static FormResolutionKey Muster63 = new FormResolutionKey("Muster_63");
        public static readonly FormFields Muster63_FormFields = new FormFields(Muster63)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        #endregion

        #region Muster64
        public static FormResolutionKey Muster64 = new FormResolutionKey("Muster_64");
        public static readonly FormFields Muster64_FormFields = new FormFields(Muster64)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        #endregion

        #region Muster65
        public static FormResolutionKey Muster65 = new FormResolutionKey("Muster_65");
        /// <summary>
        /// Muster65 is the only form here with StartPage 0.
        /// </summary>
        public static readonly FormFields Muster65_FormFields = new FormFields(Muster65)
        {
          PrintArea = "PDF",
          StartPage = 0
        };
        #endregion

        #region Muster80
        public static FormResolutionKey Muster80 = new FormResolutionKey("Muster_80");
        /// <summary>
        /// Muster80 has a single key and FormFields with the usual settings.
        /// </summary>
        public static readonly FormFields Muster80_FormFields = new FormFields(Muster80)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        #endregion

        #region Muster81
        public static FormResolutionKey Muster81 = new FormResolutionKey("Muster_81");
        /// <summary>
        /// This is not a new FormFields: it takes Muster15's value, which was constructed with the
        /// Muster15 key and has no StartPage set. Both names appear in the validation list, so
        /// Muster15's settings are listed twice.
        /// </summary>
        public static readonly FormFields Muster81_FormFields = Muster15_FormFields;
        /// <summary>
        /// The Muster81 revision key has no FormFields or barcode entry of its own.
        /// </summary>
        public static FormResolutionKey Muster81Rev1 = new FormResolutionKey("Muster_81_Rev1");
        #endregion
        #region MusterVKurA
        /// <summary>
        /// The field name and the key's name string differ; lookups by key use the string, so it
        /// has to stay exactly as written.
        /// </summary>
        public static FormResolutionKey MusterVKurA = new FormResolutionKey("Muster_62kA");
        /// <summary>
        /// Here the initializer sets StartPage before PrintArea. The order of assignments within an
        /// object initializer is the textual order.
        /// </summary>
        public static readonly FormFields MusterVKurA_FormFields = new FormFields(MusterVKurA)
        {
            StartPage = 1,
            PrintArea = "PDF"
        };
        #endregion
        #region MusterAFK
        public static FormResolutionKey MusterAFK = new FormResolutionKey("Muster_AFK");
        public static readonly FormFields MusterAFK_FormFields = new FormFields(MusterAFK)
        {
            StartPage = 1,
            PrintArea = "PDF"
        };
        #endregion
        #region MusterKVRezept
        /// <summary>
        /// The base prescription key has no FormFields of its own; only Rev1 below is in the
        /// validation list.
        /// </summary>
        public static FormResolutionKey MusterKVRezept = new FormResolutionKey("Muster_KVRezept");
        public static FormResolutionKey MusterKVRezept_Rev1 = new FormResolutionKey("Muster_KVRezept_Rev1");
        public static readonly FormFields MusterKVRezeptRev1_FormFields = new FormFields(MusterKVRezept_Rev1)
        {
            StartPage = 1,
            PrintArea = "PDF"
        };
        public static FormResolutionKey MusterKVRezept_Rev2 = new FormResolutionKey("Muster_KVRezept_Rev2");
        public static readonly FormFields MusterKVRezeptRev2_FormFields = new FormFields
        {
            StartPage = 1,
            PrintArea = "PDF"
        };
        #endregion
        #region MusterBTMRezept
        /// <summary>
        /// The two prescription keys in this region and those in the next are keys only, so neither
        /// list at the end refers to them.
        /// </summary>
        public static FormResolutionKey MusterBTMRezept = new FormResolutionKey("Muster_BTMRezept");
        public static FormResolutionKey MusterBTMRezept_Rev1 = new FormResolutionKey("Muster_BTMRezept_Rev1");
        #endregion
        #region MusterPRezept
        public static FormResolutionKey MusterPRezept = new FormResolutionKey("Muster_PRezept");
        public static FormResolutionKey MusterPRezept_Rev1 = new FormResolutionKey("Muster_PRezept_Rev1");
        #endregion
        #region Muster_eRezept
        /// <summary>
        /// The keys from here through the two social-service keys below are keys only, with no
        /// FormFields or barcode entries.
        /// </summary>
        public static FormResolutionKey Muster_eRezept = new FormResolutionKey("Muster_eRezept");
        #endregion

        #region eRezeptPatientCopy
        public static FormResolutionKey eRezeptPatientCopy = new FormResolutionKey("eRezeptPatientCopy");
        #endregion

        #region eRezeptPatientCopyRev1
        public static FormResolutionKey eRezeptPatientCopyRev1 = new FormResolutionKey("eRezeptPatientCopy_Rev1");
        #endregion
        #region CALLEZOSocialService
        /// <summary>
        /// The field name and the key's name string do not match; the string is what the key
        /// carries.
        /// </summary>
        public static FormResolutionKey CALLEZOSocialService = new FormResolutionKey("VALRODEX-BW-SocialService");
        #endregion
        #region CALLEZOSocialServiceAdviceSheet
        public static FormResolutionKey CALLEZOSocialServiceAdviceSheet = new FormResolutionKey("VALRODEX-BW-SocialServiceAdviceSheet");
        #endregion

        #region CALLEZOChildrenReha
        public static FormResolutionKey CALLEZOChildrenReha = new FormResolutionKey("VALRODEX-BW-ChildrenReha");
        /// <summary>
        /// This entry is not readonly and sets an empty PrintArea with StartPage 1. It is the only
        /// entry in this group of keys that appears in the validation list.
        /// </summary>
        public static FormFields CALLEZOChildrenReha_FormFields = new FormFields(CALLEZOChildrenReha)
        {
          PrintArea = "",
          StartPage = 1
        };
        #endregion

        #region CALLEZOCheckListPsychoSomatic
        public static FormResolutionKey CALLEZOCheckListPsychoSomatic = new FormResolutionKey("VALRODEX-BW-CheckListPsychoSomatic");

        #endregion
        #region CALLEZOCheckListSomatic
        /// <summary>
        /// This and the psycho-somatic checklist key above are keys only, with no print settings
        /// declared.
        /// </summary>
        public static FormResolutionKey CALLEZOCheckListSomatic = new FormResolutionKey("VALRODEX-BW-CheckListSomatic");  
        #endregion


        #region FormAOKIVPTeilnahmeErklaerungVersicherte
        /// <summary>
        /// Both declaration keys here are written as literals, with "_Rev1" appended by hand.
        /// </summary>
        public static FormResolutionKey AOKIVPTeilnahmeErklaerungVersicherte = new FormResolutionKey("AOKIVPTeilnahmeErklaerungVersicherte");
        public static FormResolutionKey AOKIVPTeilnahmeErklaerungVersicherteRev1 = new FormResolutionKey("AOKIVPTeilnahmeErklaerungVersicherte_Rev1");
        
        #endregion

        #region VALRODEXTeilnahmeErklaerungVersicherte
     
        /// <summary>
        /// These four keys use plain numeric suffixes "_4" to "_7" instead of "_RevN". Only "_6"
        /// and "_7" get FormFields below, and only the "_6" one is in the validation list.
        /// </summary>
        public static FormResolutionKey VALRODEXTeilnahmeErklaerungVersicherte4 = new FormResolutionKey("VALRODEXTeilnahmeErklaerungVersicherte_4");        
        public static FormResolutionKey VALRODEXTeilnahmeErklaerungVersicherte5 = new FormResolutionKey("VALRODEXTeilnahmeErklaerungVersicherte_5");
        public static FormResolutionKey VALRODEXTeilnahmeErklaerungVersicherte6 = new FormResolutionKey("VALRODEXTeilnahmeErklaerungVersicherte_6");
        public static FormResolutionKey VALRODEXTeilnahmeErklaerungVersicherte7 = new FormResolutionKey("VALRODEXTeilnahmeErklaerungVersicherte_7");
        public static FormFields VALRODEXTeilnahmeErklaerungVersicherte6_FormFields = new FormFields(VALRODEXTeilnahmeErklaerungVersicherte6)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        public static FormFields VALRODEXTeilnahmeErklaerungVersicherte7_FormFields = new FormFields
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        #endregion

        #region VALRODEX_NPPP_OC_BeratungsBogenSozDienst
        /// <summary>
        /// The five keys in this region are all literal strings, not chained, so each revision name
        /// carries a single "_RevN" suffix.
        /// </summary>
        public static FormResolutionKey VALRODEX_NPPP_OC_BeratungsBogenSozDienst = new FormResolutionKey("VALRODEX_NPPP_OC_BeratungsBogenSozDienst");
        public static FormResolutionKey VALRODEX_NPPP_OC_BeratungsBogenSozDienst_Rev1 = new FormResolutionKey("VALRODEX_NPPP_OC_BeratungsBogenSozDienst_Rev1");
        public static FormResolutionKey VALRODEX_NPPP_OC_BeratungsBogenSozDienst_Rev2 = new FormResolutionKey("VALRODEX_NPPP_OC_BeratungsBogenSozDienst_Rev2");
        public static FormResolutionKey VALRODEX_NPPP_OC_BeratungsBogenSozDienst_Rev3 = new FormResolutionKey("VALRODEX_NPPP_OC_BeratungsBogenSozDienst_Rev3");
        public static FormResolutionKey VALRODEX_NPPP_OC_BeratungsBogenSozDienst_Rev4 = new FormResolutionKey("VALRODEX_NPPP_OC_BeratungsBogenSozDienst_Rev4");
        /// <summary>
        /// The FormFields names here put the revision after "_FormFields" ("_FormFieldsRev1" and so
        /// on), unlike the rest of the class. The validation list uses these exact names.
        /// </summary>
        public static FormFields VALRODEX_NPPP_OC_BeratungsBogenSozDienst_FormFields = new FormFields(VALRODEX_NPPP_OC_BeratungsBogenSozDienst)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        public static FormFields VALRODEX_NPPP_OC_BeratungsBogenSozDienst_FormFieldsRev1 = new FormFields(VALRODEX_NPPP_OC_BeratungsBogenSozDienst_Rev1)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        public static FormFields VALRODEX_NPPP_OC_BeratungsBogenSozDienst_FormFieldsRev2 = new FormFields(VALRODEX_NPPP_OC_BeratungsBogenSozDienst_Rev2)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        public static FormFields VALRODEX_NPPP_OC_BeratungsBogenSozDienst_FormFieldsRev3 = new FormFields(VALRODEX_NPPP_OC_BeratungsBogenSozDienst_Rev3)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        public static FormFields VALRODEX_NPPP_OC_BeratungsBogenSozDienst_FormFieldsRev4 = new FormFields(VALRODEX_NPPP_OC_BeratungsBogenSozDienst_Rev4)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        #endregion

        #region AOKFAGASTRO_Hepatitis
        /// <summary>
        /// The "&amp;" in this and the following names is an ordinary character in a C# string
        /// literal. Only the XML doc comments need to write it as "&amp;amp;".
        /// </summary>
        public static FormResolutionKey AOKFAGASTRO_Hepatitis = new FormResolutionKey("VALRODEX_F&A_GASTRO_Antrag_Hepatitis");
        #endregion

        #region AOKFAGASTRO_Maviret
        /// <summary>
        /// The base key is a literal, and its single revision below is derived from it.
        /// </summary>
        public static FormResolutionKey AOKFAGASTRO_Maviret = new FormResolutionKey("VALRODEX_F&A_GASTRO_Antrag_Maviret");
        /// <summary>
        /// Appended to the base name, so the key is "VALRODEX_F&amp;A_GASTRO_Antrag_Maviret_Rev1". The
        /// base field must be initialized first.
        /// </summary>
        public static FormResolutionKey AOKFAGASTRO_MaviretRev1 = new FormResolutionKey(FormularDefinitions.AOKFAGASTRO_Maviret.UniqueName + "_Rev1");
        #endregion

        #region AOKFAGASTRO_Epclusa
        public static FormResolutionKey AOKFAGASTRO_Epclusa = new FormResolutionKey("VALRODEX_F&A_GASTRO_Antrag_Epclusa");
        /// <summary>
        /// Rev1 is the base UniqueName plus "_Rev1", so the base field must be initialized first.
        /// Rev2 below is chained on this one.
        /// </summary>
        public static FormResolutionKey AOKFAGASTRO_EpclusaRev1 = new FormResolutionKey(FormularDefinitions.AOKFAGASTRO_Epclusa.UniqueName + "_Rev1");
        /// <summary>
        /// Chains on Rev1, so the key is "VALRODEX_F&amp;A_GASTRO_Antrag_Epclusa_Rev1_Rev2", not
        /// "..._Epclusa_Rev2".
        /// </summary>
        public static FormResolutionKey AOKFAGASTRO_EpclusaRev2 = new FormResolutionKey(FormularDefinitions.AOKFAGASTRO_EpclusaRev1.UniqueName + "_Rev2");
        #endregion

        #region AOKFAGASTRO_GDK
        /// <summary>
        /// The key's name string does not contain the field's GDK suffix; only the string is passed
        /// to the key.
        /// </summary>
        public static FormResolutionKey AOKFAGASTRO_GDK = new FormResolutionKey("VALRODEX_F&A_GASTRO_Antrag_Anschlussrehabilitation");
        /// <summary>
        /// Built from the base UniqueName plus "_Rev1". The next two keys chain on it in turn.
        /// </summary>
        public static FormResolutionKey AOKFAGASTRO_GDK_Rev1 = new FormResolutionKey(FormularDefinitions.AOKFAGASTRO_GDK.UniqueName + "_Rev1");
        /// <summary>
        /// Gives "VALRODEX_F&amp;A_GASTRO_Antrag_Anschlussrehabilitation_Rev1_Rev2". Rev3 below extends
        /// it again, so the three declarations must keep this order.
        /// </summary>
        public static FormResolutionKey AOKFAGASTRO_GDK_Rev2 = new FormResolutionKey(FormularDefinitions.AOKFAGASTRO_GDK_Rev1.UniqueName + "_Rev2");
        /// <summary>
        /// This chains on Rev2 and so, if UniqueName returns the constructor's name, ends with
        /// "_Rev1_Rev2_Rev3". Moving it above Rev2 would make it read a default value.
        /// </summary>
        public static FormResolutionKey AOKFAGASTRO_GDK_Rev3 = new FormResolutionKey(FormularDefinitions.AOKFAGASTRO_GDK_Rev2.UniqueName + "_Rev3");
        #endregion

        #region AOKFANPPPAntragsFormular (Super FA Formular)
        public static FormResolutionKey AOKFANPPPAntragsFormular = new FormResolutionKey("VALRODEX_F&A_NPPP_Antragsformular");
        /// <summary>
        /// Rev1 is built from the base name plus "_Rev1". Rev2 to Rev4 below each append to the
        /// previous revision.
        /// </summary>
        public static FormResolutionKey AOKFANPPPAntragsFormularRev1 = new FormResolutionKey(FormularDefinitions.AOKFANPPPAntragsFormular.UniqueName + "_Rev1");
        /// <summary>
        /// Each revision appends to the previous one. Rev4 ends up as
        /// "VALRODEX_F&amp;A_NPPP_Antragsformular_Rev1_Rev2_Rev3_Rev4".
        /// </summary>
        public static FormResolutionKey AOKFANPPPAntragsFormularRev2 = new FormResolutionKey(FormularDefinitions.AOKFANPPPAntragsFormularRev1.UniqueName + "_Rev2");
        /// <summary>
        /// Rev3 appends "_Rev3" to Rev2, so it ends in "_Rev1_Rev2_Rev3", again assuming UniqueName
        /// returns the constructor's name.
        /// </summary>
        public static FormResolutionKey AOKFANPPPAntragsFormularRev3 = new FormResolutionKey(FormularDefinitions.AOKFANPPPAntragsFormularRev2.UniqueName + "_Rev3");
        public static FormResolutionKey AOKFANPPPAntragsFormularRev4 = new FormResolutionKey(FormularDefinitions.AOKFANPPPAntragsFormularRev3.UniqueName + "_Rev4");
        #endregion

        #region AOKFANPPPKurzInfoSozDienst (Os Patientenbogen)
        public static FormResolutionKey AOKFANPPPKurzInfoSozDienst = new FormResolutionKey("VALRODEX_F&A_NPPP_KurzinfoSozDienst");
        #endregion

        #region AOKFANPPPKJPYAntragsFormular (Antrag kjp Antrag)
        /// <summary>
        /// The three revisions below chain the same way. Rev3 ends in "_Rev1_Rev2_Rev3" after the
        /// base name.
        /// </summary>
        public static FormResolutionKey AOKFANPPPKJPYAntragsFormular = new FormResolutionKey("VALRODEX_F&A_NPPP_KJPY_Antragsformular");
        /// <summary>
        /// Rev1 reads the base key just above, and Rev2 and Rev3 each read the line before them, so
        /// these four lines must keep their order.
        /// </summary>
        public static FormResolutionKey AOKFANPPPKJPYAntragsFormularRev1 = new FormResolutionKey(FormularDefinitions.AOKFANPPPKJPYAntragsFormular.UniqueName + "_Rev1");
        public static FormResolutionKey AOKFANPPPKJPYAntragsFormularRev2 = new FormResolutionKey(FormularDefinitions.AOKFANPPPKJPYAntragsFormularRev1.UniqueName + "_Rev2");
        public static FormResolutionKey AOKFANPPPKJPYAntragsFormularRev3 = new FormResolutionKey(FormularDefinitions.AOKFANPPPKJPYAntragsFormularRev2.UniqueName + "_Rev3");
        #endregion

        #region AOKFAOCBefundBogen_Gelenk 
        /// <summary>
        /// The findings-sheet keys in the next five regions are single literal keys without
        /// revisions or print settings.
        /// </summary>
        public static FormResolutionKey AOKFAOCBefundBogen_Gelenk = new FormResolutionKey("VALRODEX_F&A_OC_BefundBogen_Gelenk");
        #endregion

        #region AOKFAOCBefundBogen_Arthrose 
        public static FormResolutionKey AOKFAOCBefundBogen_Arthrose = new FormResolutionKey("VALRODEX_F&A_OC_BefundBogen_Arthrose");
        #endregion

        #region AOKFAOCBefundBogen_GrundVersorgung 
        public static FormResolutionKey AOKFAOCBefundBogen_GrundVersorgung = new FormResolutionKey("VALRODEX_F&A_OC_BefundBogen_GundVersorgung");
        #endregion

        #region AOKFAOCBefundBogen_Ruecken 
        public static FormResolutionKey AOKFAOCBefundBogen_Ruecken = new FormResolutionKey("VALRODEX_F&A_OC_BefundBogen_Ruecken");
        #endregion

        #region AOKFAOCBefundBogen_Osteoporose 
        public static FormResolutionKey AOKFAOCBefundBogen_Osteoporose = new FormResolutionKey("VALRODEX_F&A_OC_BefundBogen_Osteoporose");
        #endregion

        #region AOKFAOCUebertragung_Honorar 
        /// <summary>
        /// This base key heads a four-step chain. Each revision below appends its own suffix to the
        /// previous key's UniqueName.
        /// </summary>
        public static FormResolutionKey AOKFAOCUebertragung_Honorar = new FormResolutionKey("VALRODEX_F&A_OC_Honorarbrief_Beurteilung");
        /// <summary>
        /// Rev1 is the base name plus "_Rev1". Rev2 builds on it, as its own comment shows.
        /// </summary>
        public static FormResolutionKey AOKFAOCUebertragung_Honorar_Rev1 = new FormResolutionKey(FormularDefinitions.AOKFAOCUebertragung_Honorar.UniqueName + "_Rev1");
        /// <summary>
        /// Chains on Rev1. Rev4 ends up as
        /// "VALRODEX_F&amp;A_OC_Honorarbrief_Beurteilung_Rev1_Rev2_Rev3_Rev4".
        /// </summary>
        public static FormResolutionKey AOKFAOCUebertragung_Honorar_Rev2 = new FormResolutionKey(FormularDefinitions.AOKFAOCUebertragung_Honorar_Rev1.UniqueName + "_Rev2");
        /// <summary>
        /// Rev3 appends "_Rev3" to Rev2's name, giving the base name followed by "_Rev1_Rev2_Rev3".
        /// </summary>
        public static FormResolutionKey AOKFAOCUebertragung_Honorar_Rev3 = new FormResolutionKey(FormularDefinitions.AOKFAOCUebertragung_Honorar_Rev2.UniqueName + "_Rev3");
        public static FormResolutionKey AOKFAOCUebertragung_Honorar_Rev4 = new FormResolutionKey(FormularDefinitions.AOKFAOCUebertragung_Honorar_Rev3.UniqueName + "_Rev4");
        #endregion

        #region AOKFAUROUebertragung_Honorar
        public static FormResolutionKey AOKFAUROUebertragung_Honorar = new FormResolutionKey("VALRODEX_F&A_URO_Honorarbrief");
        /// <summary>
        /// This Rev1 is a literal, not derived. It yields the same "_Rev1" shape a derived key
        /// would, but it does not change if the base key's string changes.
        /// </summary>
        public static FormResolutionKey AOKFAUROUebertragung_HonorarRev1 = new FormResolutionKey("VALRODEX_F&A_URO_Honorarbrief_Rev1");
        #endregion

        #region AOKBYAMTHO
        public static FormResolutionKey AOKBYAMTHO = new FormResolutionKey("VALRODEX_BY_AMTHO");
        /// <summary>
        /// Only PrintArea is set (the trailing comma is legal in an initializer), so StartPage
        /// keeps the constructor's value. The _Voll entry below is built the same way.
        /// </summary>
        public static FormFields AOKBYAMTHO_FormFields = new FormFields(AOKBYAMTHO)
        {
          PrintArea = "PDF",
        };
        public static FormResolutionKey AOKBYAMTHO_Voll = new FormResolutionKey("VALRODEX_BY_AMTHO_Voll");
        public static FormFields AOKBYAMTHO_Voll_FormFields = new FormFields(AOKBYAMTHO_Voll)
        {
          PrintArea = "PDF",
        };
        #endregion

        #region AOKHHUeberleitungsbogen
        /// <summary>
        /// The base transfer-sheet key has no FormFields; only Rev1 and its _Voll counterpart get
        /// print settings.
        /// </summary>
        public static FormResolutionKey AOKHHUeberleitungsbogen = new FormResolutionKey("VALRODEX_HH_Ueberleitungsbogen");
        public static FormResolutionKey AOKHHUeberleitungsbogenRev1 = new FormResolutionKey("VALRODEX_HH_Ueberleitungsbogen_Rev1");

        /// <summary>
        /// The plain Rev1 uses StartPage -1 and the _Voll Rev1 uses 1. Other transfer-sheet pairs
        /// below follow this split, but some use -1 for both, so each value is set per entry.
        /// </summary>
        public static FormFields AOKHHUeberleitungsbogenRev1_FormFields = new FormFields(AOKHHUeberleitungsbogenRev1)
        {
          PrintArea = "PDF",
          StartPage = -1
        };

        public static FormResolutionKey AOKHHUeberleitungsbogen_Voll = new FormResolutionKey("VALRODEX_HH_Ueberleitungsbogen_Voll");
        /// <summary>
        /// In the name string "_Rev1" comes after "_Voll", while the field name puts Rev1 before
        /// Voll. Search by the string when matching stored keys.
        /// </summary>
        public static FormResolutionKey AOKHHUeberleitungsbogenRev1_Voll = new FormResolutionKey("VALRODEX_HH_Ueberleitungsbogen_Voll_Rev1");

        public static FormFields AOKHHUeberleitungsbogenRev1_Voll_FormFields = new FormFields(AOKHHUeberleitungsbogenRev1_Voll)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        #endregion

        #region AOKSHUeberleitungsbogen
        /// <summary>
        /// This region mirrors the previous one: a base key, a Rev1 key with StartPage -1, and a
        /// _Voll Rev1 key with StartPage 1.
        /// </summary>
        public static FormResolutionKey AOKSHUeberleitungsbogen = new FormResolutionKey("VALRODEX_SH_Ueberleitungsbogen");
        public static FormResolutionKey AOKSHUeberleitungsbogenRev1 = new FormResolutionKey("VALRODEX_SH_Ueberleitungsbogen_Rev1");

        public static FormFields AOKSHUeberleitungsbogenRev1_FormFields = new FormFields(AOKSHUeberleitungsbogenRev1)
        {
          PrintArea = "PDF",
          StartPage = -1
        };

        public static FormResolutionKey AOKSHUeberleitungsbogen_Voll = new FormResolutionKey("VALRODEX_SH_Ueberleitungsbogen_Voll");
        /// <summary>
        /// Here the field name is "_VollRev1", a third way of ordering the same suffixes; the
        /// string is again "..._Voll_Rev1".
        /// </summary>
        public static FormResolutionKey AOKSHUeberleitungsbogen_VollRev1 = new FormResolutionKey("VALRODEX_SH_Ueberleitungsbogen_Voll_Rev1");

        public static FormFields AOKSHUeberleitungsbogen_VollRev1_FormFields = new FormFields(AOKSHUeberleitungsbogen_VollRev1)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        #endregion

        #region BKKIxdalinSchnellInfoPatient
        /// <summary>
        /// The base key and four literal revisions have no FormFields, so neither list at the end
        /// refers to them.
        /// </summary>
        public static FormResolutionKey BKKIxdalinSchnellInfoPatient = new FormResolutionKey("BKK_Ixdalin_Schnellinfo_Patient");
        public static FormResolutionKey BKKIxdalinSchnellInfoPatientRev1 = new FormResolutionKey("BKK_Ixdalin_Schnellinfo_Patient_Rev1");
        public static FormResolutionKey BKKIxdalinSchnellInfoPatientRev2 = new FormResolutionKey("BKK_Ixdalin_Schnellinfo_Patient_Rev2");
        public static FormResolutionKey BKKIxdalinSchnellInfoPatientRev3 = new FormResolutionKey("BKK_Ixdalin_Schnellinfo_Patient_Rev3");
        public static FormResolutionKey BKKIxdalinSchnellInfoPatientRev4 = new FormResolutionKey("BKK_Ixdalin_Schnellinfo_Patient_Rev4");
        #endregion

        #region BKKIxdalinVAGPreventionPrescriptionFormular
        public static FormResolutionKey BKKIxdalinVAGPreventionPrescriptionFormular = new FormResolutionKey("BKK_Ixdalin_VAG_PreventionPrescription_Formular");
        #endregion

        #region BKKIxdalinFANPPPAntragsFormular (Antragsformular Ixdalin)
        /// <summary>
        /// This base key heads a three-step chain like the earlier application-form chains.
        /// </summary>
        public static FormResolutionKey BKKIxdalinFANPPPAntragsFormular = new FormResolutionKey("BKK_Ixdalin_FA_NPPP_Antragsformular");
        /// <summary>
        /// Rev1 is the base name plus "_Rev1"; Rev2 and Rev3 chain on it as described there.
        /// </summary>
        public static FormResolutionKey BKKIxdalinFANPPPAntragsFormularRev1 = new FormResolutionKey(FormularDefinitions.BKKIxdalinFANPPPAntragsFormular.UniqueName + "_Rev1");
        /// <summary>
        /// Chains on Rev1, giving "BKK_Ixdalin_FA_NPPP_Antragsformular_Rev1_Rev2". Rev3 appends
        /// "_Rev3" to this.
        /// </summary>
        public static FormResolutionKey BKKIxdalinFANPPPAntragsFormularRev2 = new FormResolutionKey(FormularDefinitions.BKKIxdalinFANPPPAntragsFormularRev1.UniqueName + "_Rev2");
        /// <summary>
        /// Rev3 appends "_Rev3" to Rev2, so it ends in "_Rev1_Rev2_Rev3" after the base name.
        /// </summary>
        public static FormResolutionKey BKKIxdalinFANPPPAntragsFormularRev3 = new FormResolutionKey(FormularDefinitions.BKKIxdalinFANPPPAntragsFormularRev2.UniqueName + "_Rev3");
        #endregion

        #region BKKIxdalinFANPPPKurzInfoPatBegleitung
        public static FormResolutionKey BKKIxdalinFANPPPKurzInfoPatBegleitung = new FormResolutionKey("BKK_Ixdalin_FA_NPPP_KurzinfoPatBegleitung");
        #endregion

        #region BKKVAGSchnellInfoPatient
        /// <summary>
        /// Plain literal revision keys, each with a single "_RevN" suffix.
        /// </summary>
        public static FormResolutionKey BKKVAGSchnellInfoPatient = new FormResolutionKey("BKK_VAG_Schnellinfo_Patient");
        public static FormResolutionKey BKKVAGSchnellInfoPatientRev1 = new FormResolutionKey("BKK_VAG_Schnellinfo_Patient_Rev1");
        public static FormResolutionKey BKKVAGSchnellInfoPatientRev2 = new FormResolutionKey("BKK_VAG_Schnellinfo_Patient_Rev2");
        public static FormResolutionKey BKKVAGSchnellInfoPatientRev3 = new FormResolutionKey("BKK_VAG_Schnellinfo_Patient_Rev3");
        #endregion

        #region BKKVAGHESchnellInfoPatient
        public static FormResolutionKey BKKVAGHESchnellInfoPatient = new FormResolutionKey("BKK_VAG_HE_Schnellinfo_Patient");
        public static FormResolutionKey BKKVAGHESchnellInfoPatientRev1 = new FormResolutionKey("BKK_VAG_HE_Schnellinfo_Patient_Rev1");
        #endregion

        #region BKKBYSchnellInfoPatient
        /// <summary>
        /// Five literal keys, base plus Rev1 to Rev4, none with print settings.
        /// </summary>
        public static FormResolutionKey BKKBYSchnellInfoPatient = new FormResolutionKey("BKK_BY_Schnellinfo_Patient");
        public static FormResolutionKey BKKBYSchnellInfoPatientRev1 = new FormResolutionKey("BKK_BY_Schnellinfo_Patient_Rev1");
        public static FormResolutionKey BKKBYSchnellInfoPatientRev2 = new FormResolutionKey("BKK_BY_Schnellinfo_Patient_Rev2");
        public static FormResolutionKey BKKBYSchnellInfoPatientRev3 = new FormResolutionKey("BKK_BY_Schnellinfo_Patient_Rev3");
        public static FormResolutionKey BKKBYSchnellInfoPatientRev4 = new FormResolutionKey("BKK_BY_Schnellinfo_Patient_Rev4");
        #endregion

        #region BKKBYNotfallPlanGeriatrischerPatient
        public static FormResolutionKey BKKBYNotfallPlanGeriatrischerPatient = new FormResolutionKey("BKK_BY_Notfallplan_Geriatrischer_Patient");
        /// <summary>
        /// The emergency-plan entry uses StartPage -1 and is in the validation list.
        /// </summary>
        public static FormFields BKKBYNotfallPlanGeriatrischerPatient_FormFields = new FormFields(BKKBYNotfallPlanGeriatrischerPatient)
        {
          PrintArea = "PDF",
          StartPage = -1
        };
        #endregion

        #region BKKBYUeberleitungsbogen
        public static FormResolutionKey BKKBYUeberleitungsbogen = new FormResolutionKey("BKK_BY_Ueberleitungsbogen");
        /// <summary>
        /// In this transfer-sheet pair both the plain and the _Voll entry use StartPage -1, unlike
        /// the earlier pairs where _Voll uses 1.
        /// </summary>
        public static FormFields BKKBYUeberleitungsbogen_FormFields = new FormFields(BKKBYUeberleitungsbogen)
        {
          PrintArea = "PDF",
          StartPage = -1
        };

        public static FormResolutionKey BKKBYUeberleitungsbogen_Voll = new FormResolutionKey("BKK_BY_Ueberleitungsbogen_Voll");
        public static FormFields BKKBYUeberleitungsbogen_Voll_FormFields = new FormFields(BKKBYUeberleitungsbogen_Voll)
        {
          PrintArea = "PDF",
          StartPage = -1
        };
        #endregion

        #region AmbulantSurgery
        public static FormResolutionKey AmbulantSurgery = new FormResolutionKey("Ambulant_Surgery");
        /// <summary>
        /// A single key with a FormFields using StartPage -1 and no revisions.
        /// </summary>
        public static FormFields AmbulantSurgery_FormFields = new FormFields(AmbulantSurgery)
        {
          PrintArea = "PDF",
          StartPage = -1
        };
        #endregion


        #region BKK_FAPTBW_BeratungsBogenPatBegleitung
        /// <summary>
        /// The field name leaves out the "_PT_BW" part of the name string. The base key and Rev1 to
        /// Rev5 each get a FormFields with identical settings.
        /// </summary>
        public static FormResolutionKey BKK_FA_BeratungsBogenPatBegleitung = new FormResolutionKey("BKK_F&A_PT_BW_BeratungsBogenPatBegleitung");
        public static FormFields BKK_FA_BeratungsBogenPatBegleitung_FormFields = new FormFields(BKK_FA_BeratungsBogenPatBegleitung)
        {
          PrintArea = "PDF",
          StartPage = 1
        };

        public static FormResolutionKey BKK_FA_BeratungsBogenPatBegleitungRev1 = new FormResolutionKey("BKK_F&A_PT_BW_BeratungsBogenPatBegleitung_Rev1");
        public static FormFields BKK_FA_BeratungsBogenPatBegleitungRev1_FormFields = new FormFields(BKK_FA_BeratungsBogenPatBegleitungRev1)
        {
          PrintArea = "PDF",
          StartPage = 1
        };

        public static FormResolutionKey BKK_FA_BeratungsBogenPatBegleitungRev2 = new FormResolutionKey("BKK_F&A_PT_BW_BeratungsBogenPatBegleitung_Rev2");
        public static FormFields BKK_FA_BeratungsBogenPatBegleitungRev2_FormFields = new FormFields(BKK_FA_BeratungsBogenPatBegleitungRev2)
        {
          PrintArea = "PDF",
          StartPage = 1
        };

        public static FormResolutionKey BKK_FA_BeratungsBogenPatBegleitungRev3 = new FormResolutionKey("BKK_F&A_PT_BW_BeratungsBogenPatBegleitung_Rev3");
        public static FormFields BKK_FA_BeratungsBogenPatBegleitungRev3_FormFields = new FormFields(BKK_FA_BeratungsBogenPatBegleitungRev3)
        {
          PrintArea = "PDF",
          StartPage = 1
        };

        public static FormResolutionKey BKK_FA_BeratungsBogenPatBegleitungRev4 = new FormResolutionKey("BKK_F&A_PT_BW_BeratungsBogenPatBegleitung_Rev4");
        public static FormFields BKK_FA_BeratungsBogenPatBegleitungRev4_FormFields = new FormFields(BKK_FA_BeratungsBogenPatBegleitungRev4)
        {
          PrintArea = "PDF",
          StartPage = 1
        };

        public static FormResolutionKey BKK_FA_BeratungsBogenPatBegleitungRev5 = new FormResolutionKey("BKK_F&A_PT_BW_BeratungsBogenPatBegleitung_Rev5");
        /// <summary>
        /// Rev5 is the last of six FormFields in this region, all with PDF and StartPage 1, and all
        /// six are in the validation list.
        /// </summary>
        public static FormFields BKK_FA_BeratungsBogenPatBegleitungRev5_FormFields = new FormFields(BKK_FA_BeratungsBogenPatBegleitungRev5)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        #endregion

        #region BKKFAGASTRO_Hepatitis
        public static FormResolutionKey BKKFAGASTRO_Hepatitis = new FormResolutionKey("BKK_F&A_GASTRO_Antrag_Hepatitis");
        /// <summary>
        /// This Rev1 is a literal, while the next two regions derive their revisions from
        /// UniqueName.
        /// </summary>
        public static FormResolutionKey BKKFAGASTRO_HepatitisRev1 = new FormResolutionKey("BKK_F&A_GASTRO_Antrag_Hepatitis_Rev1");
        #endregion

        #region BKKFAGASTRO_Maviret
        public static FormResolutionKey BKKFAGASTRO_Maviret = new FormResolutionKey("BKK_F&A_GASTRO_Antrag_Maviret");
        /// <summary>
        /// Derived from the base name, so if UniqueName returns the constructor's name, it equals
        /// the base string plus "_Rev1".
        /// </summary>
        public static FormResolutionKey BKKFAGASTRO_MaviretRev1 = new FormResolutionKey(FormularDefinitions.BKKFAGASTRO_Maviret.UniqueName + "_Rev1");
        /// <summary>
        /// This chains on Rev1, so the name ends in "_Rev1_Rev2", not "_Rev2".
        /// </summary>
        public static FormResolutionKey BKKFAGASTRO_MaviretRev2 = new FormResolutionKey(FormularDefinitions.BKKFAGASTRO_MaviretRev1.UniqueName + "_Rev2");
        #endregion

        #region BKKFAGASTRO_Epclusa
        public static FormResolutionKey BKKFAGASTRO_Epclusa = new FormResolutionKey("BKK_F&A_GASTRO_Antrag_Epclusa");
        /// <summary>
        /// Same pattern as the region above: Rev1 adds "_Rev1" to the base name.
        /// </summary>
        public static FormResolutionKey BKKFAGASTRO_EpclusaRev1 = new FormResolutionKey(FormularDefinitions.BKKFAGASTRO_Epclusa.UniqueName + "_Rev1");
        /// <summary>
        /// Also chained on Rev1, ending in "_Rev1_Rev2".
        /// </summary>
        public static FormResolutionKey BKKFAGASTRO_EpclusaRev2 = new FormResolutionKey(FormularDefinitions.BKKFAGASTRO_EpclusaRev1.UniqueName + "_Rev2");
        #endregion

        #region VAGFAGASTRO_Hepatitis
        public static FormResolutionKey VAGFAGASTRO_Hepatitis = new FormResolutionKey("VAG_F&A_GASTRO_Antrag_Hepatitis");
        #endregion

        #region EKBYUeberleitungsbogen
        public static FormResolutionKey EKBYUeberleitungsbogen = new FormResolutionKey("EK_BY_Ueberleitungsbogen");
        /// <summary>
        /// Like the pair above it, this transfer-sheet pair uses -1 for both the plain and the
        /// _Voll entry.
        /// </summary>
        public static FormFields EKBYUeberleitungsbogen_FormFields = new FormFields(EKBYUeberleitungsbogen)
        {
          PrintArea = "PDF",
          StartPage = -1
        };

        public static FormResolutionKey EKBYUeberleitungsbogen_Voll = new FormResolutionKey("EK_BY_Ueberleitungsbogen_Voll");
        public static FormFields EKBYUeberleitungsbogen_Voll_FormFields = new FormFields(EKBYUeberleitungsbogen_Voll)
        {
          PrintArea = "PDF",
          StartPage = -1
        };
        #endregion

        #region WLUeberleitungsbogen
        public static FormResolutionKey WLUeberleitungsbogen = new FormResolutionKey("WL_Ueberleitungsbogen");
        /// <summary>
        /// This pair also uses -1 for both entries.
        /// </summary>
        public static FormFields WLUeberleitungsbogen_FormFields = new FormFields(WLUeberleitungsbogen)
        {
          PrintArea = "PDF",
          StartPage = -1
        };

        public static FormResolutionKey WLUeberleitungsbogen_Voll = new FormResolutionKey("WL_Ueberleitungsbogen_Voll");
        public static FormFields WLUeberleitungsbogen_Voll_FormFields = new FormFields(WLUeberleitungsbogen_Voll)
        {
          PrintArea = "PDF",
          StartPage = -1
        };
        #endregion

        #region NOUeberleitungsbogen
        public static FormResolutionKey NOUeberleitungsbogen = new FormResolutionKey("NO_Ueberleitungsbogen");
        /// <summary>
        /// The plain entry and its two revisions use -1, while the three _Voll entries below use 1.
        /// </summary>
        public static FormFields NOUeberleitungsbogen_FormFields = new FormFields(NOUeberleitungsbogen)
        {
          PrintArea = "PDF",
          StartPage = -1
        };

        // For now, only one format which declares pages by itself
        public static FormResolutionKey NOUeberleitungsbogenRev1 = new FormResolutionKey("NO_Ueberleitungsbogen_Rev1");
        public static FormFields NOUeberleitungsbogenRev1_FormFields = new FormFields(NOUeberleitungsbogenRev1)
        {
          PrintArea = "PDF",
          StartPage = -1,
        };

        // For now, only one format which declares pages by itself
        public static FormResolutionKey NOUeberleitungsbogenRev2 = new FormResolutionKey("NO_Ueberleitungsbogen_Rev2");
        public static FormFields NOUeberleitungsbogenRev2_FormFields = new FormFields(NOUeberleitungsbogenRev2)
        {
          PrintArea = "PDF",
          StartPage = -1
        };

        /// <summary>
        /// The _Voll entry and its two revisions use StartPage 1.
        /// </summary>
        public static FormResolutionKey NOUeberleitungsbogen_Voll = new FormResolutionKey("NO_Ueberleitungsbogen_Voll");
        public static FormFields NOUeberleitungsbogen_Voll_FormFields = new FormFields(NOUeberleitungsbogen_Voll)
        {
          PrintArea = "PDF",
          StartPage = 1
        };

        /// <summary>
        /// As with the earlier pairs, the field name puts Rev1 before Voll while the string has
        /// "_Voll_Rev1".
        /// </summary>
        public static FormResolutionKey NOUeberleitungsbogenRev1_Voll = new FormResolutionKey("NO_Ueberleitungsbogen_Voll_Rev1");
        public static FormFields NOUeberleitungsbogenRev1_Voll_FormFields = new FormFields(NOUeberleitungsbogenRev1_Voll)
        {
          PrintArea = "PDF",
          StartPage = 1,
        };

        public static FormResolutionKey NOUeberleitungsbogenRev2_Voll = new FormResolutionKey("NO_Ueberleitungsbogen_Voll_Rev2");
        public static FormFields NOUeberleitungsbogenRev2_Voll_FormFields = new FormFields(NOUeberleitungsbogenRev2_Voll)
        {
          PrintArea = "PDF",
          StartPage = 1,
        };
        #endregion

        #region RVKBSSNUeberleitungsbogen
        /// <summary>
        /// The base key has no FormFields; only Rev1 below has print settings, with StartPage -1.
        /// </summary>
        public static FormResolutionKey RVKBSSNUeberleitungsbogen = new FormResolutionKey("RV_KBS_SN_Ueberleitungsbogen");
        public static FormResolutionKey RVKBSSNUeberleitungsbogenRev1 = new FormResolutionKey("RV_KBS_SN_Ueberleitungsbogen_Rev1");

        public static FormFields RVKBSSNUeberleitungsbogenRev1_FormFields = new FormFields(RVKBSSNUeberleitungsbogenRev1)
        {
          PrintArea = "PDF",
          StartPage = -1
        };
        #endregion

        #region VALRODEX_RV_KBS_NO_WL_HZV_Ueberleitungsbogen
        /// <summary>
        /// The base key and the _Voll base key have no FormFields; only their Rev1 keys get print
        /// settings, -1 and 1 respectively.
        /// </summary>
        public static FormResolutionKey VALRODEX_RV_KBS_NO_WL_HZV_Ueberleitungsbogen = new FormResolutionKey("VALRODEX_RV_KBS_NO_WL_HZV_Ueberleitungsbogen");
        public static FormResolutionKey VALRODEX_RV_KBS_NO_WL_HZV_UeberleitungsbogenRev1 = new FormResolutionKey("VALRODEX_RV_KBS_NO_WL_HZV_Ueberleitungsbogen_Rev1");

        public static FormFields VALRODEX_RV_KBS_NO_WL_HZV_UeberleitungsbogenRev1_FormFields = new FormFields(VALRODEX_RV_KBS_NO_WL_HZV_UeberleitungsbogenRev1)
        {
          PrintArea = "PDF",
          StartPage = -1
        };

        public static FormResolutionKey VALRODEX_RV_KBS_NO_WL_HZV_Ueberleitungsbogen_Voll = new FormResolutionKey("VALRODEX_RV_KBS_NO_WL_HZV_Ueberleitungsbogen_Voll");
        /// <summary>
        /// The string ends "_Voll_Rev1", matching the suffix order used by the other _Voll revision
        /// keys.
        /// </summary>
        public static FormResolutionKey VALRODEX_RV_KBS_NO_WL_HZV_UeberleitungsbogenRev1_Voll = new FormResolutionKey("VALRODEX_RV_KBS_NO_WL_HZV_Ueberleitungsbogen_Voll_Rev1");

        public static FormFields VALRODEX_RV_KBS_NO_WL_HZV_UeberleitungsbogenRev1_Voll_FormFields = new FormFields(VALRODEX_RV_KBS_NO_WL_HZV_UeberleitungsbogenRev1_Voll)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        #endregion

        #region BKK_EK_NO_WL_HZV_Überleitungsbogen
        /// <summary>
        /// Both the identifier and the string contain "Ü". C# accepts Unicode letters in
        /// identifiers, but the source file has to keep its encoding, or the key name changes.
        /// </summary>
        public static FormResolutionKey BKK_EK_NO_WL_HZV_Überleitungsbogen = new FormResolutionKey("BKK_EK_NO_WL_HZV_Überleitungsbogen");

        public static FormFields BKK_EK_NO_WL_HZV_Überleitungsbogen_FormFields = new FormFields(BKK_EK_NO_WL_HZV_Überleitungsbogen)
        {
          PrintArea = "PDF",
          StartPage = -1
        };
        /// <summary>
        /// "voll" is lowercase here, unlike the "_Voll" of every other key. The string is passed
        /// through unchanged, so its casing is part of the key.
        /// </summary>
        public static FormResolutionKey BKK_EK_NO_WL_HZV_Überleitungsbogen_voll = new FormResolutionKey("BKK_EK_NO_WL_HZV_Überleitungsbogen_voll");
        /// <summary>
        /// The _voll entry uses 1 and the plain entry above uses -1, as in most of the earlier
        /// pairs.
        /// </summary>
        public static FormFields BKK_EK_NO_WL_HZV_Überleitungsbogen_voll_FormFields = new FormFields(BKK_EK_NO_WL_HZV_Überleitungsbogen_voll)
        {
          PrintArea = "PDF",
          StartPage = 1
        };
        #endregion

        #region BKK_GWQ_FA_PT_BW_AntragsFormular 
        public static FormResolutionKey BKK_GWQ_FA_PT_BW_AntragsFormular = new FormResolutionKey("BKK_GWQ_F&A_PT_BW_AntragsFormular");
        public static FormResolutionKey BKK_GWQ_FA_PT_BW_AntragsFormular_20221001 = new FormResolutionKey("BKK_GWQ_F&A_PT_BW_AntragsFormular_20221001");
        public static FormResolutionKey BKK_GWQ_FA_PT_BW_AntragsFormular_Rev2 = new FormResolutionKey("BKK_GWQ_F&A_PT_BW_AntragsFormular_Rev2");
        public static FormResolutionKey BKK_GWQ_FA_PT_BW_AntragsFormular_Rev3 = new FormResolutionKey("BKK_GWQ_F&A_PT_BW_AntragsFormular_Rev3");
        #endregion

        #region BKK_GWQ_FA_PT_BW_AusschreibeFormular 
        /// <summary>
        /// Three literal keys, base plus Rev1 and Rev2, with no print settings.
        /// </summary>
        public static FormResolutionKey BKK_GWQ_FA_PT_BW_AusschreibeFormular = new FormResolutionKey("BKK_GWQ_F&A_PT_BW_AusschreibeFormular");
        public static FormResolutionKey BKK_GWQ_FA_PT_BW_AusschreibeFormular_Rev1 = new FormResolutionKey("BKK_GWQ_F&A_PT_BW_AusschreibeFormular_Rev1");
        public static FormResolutionKey BKK_GWQ_FA_PT_BW_AusschreibeFormular_Rev2 = new FormResolutionKey("BKK_GWQ_F&A_PT_BW_AusschreibeFormular_Rev2");
        #endregion

        #region BKK_GWQ_FA_PT_BW_TE 
        /// <summary>
        /// Base plus two literal revisions; the report keys below follow the same shape.
        /// </summary>
        public static FormResolutionKey BKK_GWQ_FA_PT_BW_TE = new FormResolutionKey("BKK_GWQ_F&A_PT_BW_TE");
        public static FormResolutionKey BKK_GWQ_FA_PT_BW_TE_Rev1 = new FormResolutionKey("BKK_GWQ_F&A_PT_BW_TE_Rev1");
        public static FormResolutionKey BKK_GWQ_FA_PT_BW_TE_Rev2 = new FormResolutionKey("BKK_GWQ_F&A_PT_BW_TE_Rev2");
        #endregion
        #region BKK_GWQ_FA_PT_BW_BerichtHP 
        public static FormResolutionKey BKK_GWQ_FA_PT_BW_BerichtHP = new FormResolutionKey("BKK_GWQ_F&A_PT_BW_BerichtHP");
        public static FormResolutionKey BKK_GWQ_FA_PT_BW_BerichtHP_Rev1 = new FormResolutionKey("BKK_GWQ_F&A_PT_BW_BerichtHP_Rev1");
        #endregion




        #region BKK_VAG_FA_PT_BW_AntragsFormular 
        /// <summary>
        /// These keys mirror the region above with a different prefix and are all literals.
        /// </summary>
        public static FormResolutionKey BKK_VAG_FA_PT_BW_AntragsFormular = new FormResolutionKey("BKK_VAG_F&A_PT_BW_AntragsFormular");
        public static FormResolutionKey BKK_VAG_FA_PT_BW_AntragsFormular_Rev1 = new FormResolutionKey("BKK_VAG_F&A_PT_BW_AntragsFormular_Rev1");
        public static FormResolutionKey BKK_VAG_FA_PT_BW_AntragsFormular_Rev2 = new FormResolutionKey("BKK_VAG_F&A_PT_BW_AntragsFormular_Rev2");
        public static FormResolutionKey BKK_VAG_FA_PT_BW_AntragsFormular_Rev3 = new FormResolutionKey("BKK_VAG_F&A_PT_BW_AntragsFormular_Rev3");
        #endregion

        #region BKK_VAG_FA_PT_BW_AusschreibeFormular 
        public static FormResolutionKey BKK_VAG_FA_PT_BW_AusschreibeFormular = new FormResolutionKey("BKK_VAG_F&A_PT_BW_AusschreibeFormular");
        public static FormResolutionKey BKK_VAG_FA_PT_BW_AusschreibeFormular_Rev1 = new FormResolutionKey("BKK_VAG_F&A_PT_BW_AusschreibeFormular_Rev1");
        public static FormResolutionKey BKK_VAG_FA_PT_BW_AusschreibeFormular_Rev2 = new FormResolutionKey("BKK_VAG_F&A_PT_BW_AusschreibeFormular_Rev2");
        public static FormResolutionKey BKK_VAG_FA_PT_BW_AusschreibeFormular_Rev3 = new FormResolutionKey("BKK_VAG_F&A_PT_BW_AusschreibeFormular_Rev3");
        #endregion

        #region BKK_VAG_FA_PT_BW_TE 
        /// <summary>
        /// Fifteen literal keys, the base plus Rev1 to Rev14. None has FormFields or a barcode
        /// entry, so neither list at the end refers to them.
        /// </summary>
        public static FormResolutionKey BKK_VAG_FA_PT_BW_TE = new FormResolutionKey("BKK_VAG_F&A_PT_BW_TE");
        public static FormResolutionKey BKK_VAG_FA_PT_BW_TE_Rev1 = new FormResolutionKey("BKK_VAG_F&A_PT_BW_TE_Rev1");
        public static FormResolutionKey BKK_VAG_FA_PT_BW_TE_Rev2 = new FormResolutionKey("BKK_VAG_F&A_PT_BW_TE_Rev2");
        public static FormResolutionKey BKK_VAG_FA_PT_BW_TE_Rev3 = new FormResolutionKey("BKK_VAG_F&A_PT_BW_TE_Rev3");
        public static FormResolutionKey BKK_VAG_FA_PT_BW_TE_Rev4 = new FormResolutionKey("BKK_VAG_F&A_PT_BW_TE_Rev4");
        public static FormResolutionKey BKK_VAG_FA_PT_BW_TE_Rev5 = new FormResolutionKey("BKK_VAG_F&A_PT_BW_TE_Rev5");
        public static FormResolutionKey BKK_VAG_FA_PT_BW_TE_Rev6 = new FormResolutionKey("BKK_VAG_F&A_PT_BW_TE_Rev6");
        public static FormResolutionKey BKK_VAG_FA_PT_BW_TE_Rev7 = new FormResolutionKey("BKK_VAG_F&A_PT_BW_TE_Rev7");
        public static FormResolutionKey BKK_VAG_FA_PT_BW_TE_Rev8 = new FormResolutionKey("BKK_VAG_F&A_PT_BW_TE_Rev8");
        public static FormResolutionKey BKK_VAG_FA_PT_BW_TE_Rev9 = new FormResolutionKey("BKK_VAG_F&A_PT_BW_TE_Rev9");
        public static FormResolutionKey BKK_VAG_FA_PT_BW_TE_Rev10 = new FormResolutionKey("BKK_VAG_F&A_PT_BW_TE_Rev10");
        public static FormResolutionKey BKK_VAG_FA_PT_BW_TE_Rev11 = new FormResolutionKey("BKK_VAG_F&A_PT_BW_TE_Rev11");
        public static FormResolutionKey BKK_VAG_FA_PT_BW_TE_Rev12 = new FormResolutionKey("BKK_VAG_F&A_PT_BW_TE_Rev12");
        public static FormResolutionKey BKK_VAG_FA_PT_BW_TE_Rev13 = new FormResolutionKey("BKK_VAG_F&A_PT_BW_TE_Rev13");
        public static FormResolutionKey BKK_VAG_FA_PT_BW_TE_Rev14 = new FormResolutionKey("BKK_VAG_F&A_PT_BW_TE_Rev14");
        #endregion
        #region BKK_VAG_FA_PT_BW_BerichtHP 
        public static FormResolutionKey BKK_VAG_FA_PT_BW_BerichtHP = new FormResolutionKey("BKK_VAG_F&A_PT_BW_BerichtHP");
        public static FormResolutionKey BKK_VAG_FA_PT_BW_BerichtHP_Rev1 = new FormResolutionKey("BKK_VAG_F&A_PT_BW_BerichtHP_Rev1");
        #endregion


        #region DAK_FA_PT_BW_AntragsFormular 
        /// <summary>
        /// The keys in this and the following regions are keys only. Where a revision exists, the
        /// field name omits the underscore before "Rev" while the string keeps "_Rev1".
        /// </summary>
        public static FormResolutionKey DAK_FA_PT_BW_AntragsFormular = new FormResolutionKey("DAK_F&A_PT_BW_AntragsFormular");
        #endregion

        #region DAK_FA_PT_BW_AusschreibeFormular 
        public static FormResolutionKey DAK_FA_PT_BW_AusschreibeFormular = new FormResolutionKey("DAK_F&A_PT_BW_AusschreibeFormular");
        public static FormResolutionKey DAK_FA_PT_BW_AusschreibeFormularRev1 = new FormResolutionKey("DAK_F&A_PT_BW_AusschreibeFormular_Rev1");
        #endregion

        #region DAK_FA_PT_BW_TE 
        public static FormResolutionKey DAK_FA_PT_BW_TE = new FormResolutionKey("DAK_F&A_PT_BW_TE");
        public static FormResolutionKey DAK_FA_PT_BW_TERev1 = new FormResolutionKey("DAK_F&A_PT_BW_TE_Rev1");
        #endregion
        #region DAK_FA_PT_BW_BerichtHP 
        public static FormResolutionKey DAK_FA_PT_BW_BerichtHP = new FormResolutionKey("DAK_F&A_PT_BW_BerichtHP");
        #endregion

        #region TK_FA_PT_BW_AntragsFormular 
        public static FormResolutionKey TK_FA_PT_BW_AntragsFormular = new FormResolutionKey("TK_F&A_PT_BW_AntragsFormular");
        #endregion

        #region TK_FA_PT_BW_AusschreibeFormular 
        public static FormResolutionKey TK_FA_PT_BW_AusschreibeFormular = new FormResolutionKey("TK_F&A_PT_BW_AusschreibeFormular");
        #endregion

        #region TK_FA_PT_BW_TE 
        public static FormResolutionKey TK_FA_PT_BW_TE = new FormResolutionKey("TK_F&A_PT_BW_TE");
        public static FormResolutionKey TK_FA_PT_BW_TERev1 = new FormResolutionKey("TK_F&A_PT_BW_TE_Rev1");
        public static FormResolutionKey TK_FA_PT_BW_TERev2 = new FormResolutionKey("TK_F&A_PT_BW_TE_Rev2");
        #endregion
        #region TK_FA_PT_BW_BerichtHP 
        public static FormResolutionKey TK_FA_PT_BW_BerichtHP = new FormResolutionKey("TK_F&A_PT_BW_BerichtHP");
        #endregion

        #region FoerderUndBehandlungsplan
        /// <summary>
        /// The string begins with a capital "Ö" and contains "-_" as written. The string is passed
        /// through unchanged, so any edit to case or punctuation changes the key.
        /// </summary>
        public static FormResolutionKey FoerderUndBehandlungsplan = new FormResolutionKey("FÖrder-_und_Behandlungsplan");
        #endregion

        #region DETE_QR_CODE
        public static FormResolutionKey DETE_QR_CODE = new FormResolutionKey("DETE_QR_Code");
        #endregion
        #region MusterPTV01
        /// <summary>
        /// The PTV forms start with a base key and continue at Rev2. Each key has a FormFields with
        /// PDF and StartPage 1, all in the validation list.
        /// </summary>
        public static FormResolutionKey MusterPTV1 = new FormResolutionKey("Muster_PTV1");
        public static readonly FormFields MusterPTV1_FormFields = new FormFields(MusterPTV1)
        {
          PrintArea = "PDF",
          StartPage = 1,
        };

        public static FormResolutionKey MusterPTV1Rev2 = new FormResolutionKey("Muster_PTV1_Rev2");
        public static readonly FormFields MusterPTV1Rev2_FormFields = new FormFields(MusterPTV1Rev2)
        {
          PrintArea = "PDF",
          StartPage = 1,
        };

        public static FormResolutionKey MusterPTV1Rev3 = new FormResolutionKey("Muster_PTV1_Rev3");
         public static readonly FormFields MusterPTV1Rev3_FormFields = new FormFields(MusterPTV1Rev3)
        {
        PrintArea = "PDF",
        StartPage = 1
        };
        #endregion

        #region Muster PTV2

        /// <summary>
        /// The base key and four revisions, Rev2 to Rev5, each with identical print settings.
        /// </summary>
        public static FormResolutionKey MusterPTV2 = new FormResolutionKey("Muster_PTV2");
        public static readonly FormFields MusterPTV2_FormFields = new FormFields(MusterPTV2)
        {
          PrintArea = "PDF",
          StartPage = 1,
        };

        public static FormResolutionKey MusterPTV2Rev2 = new FormResolutionKey("Muster_PTV2_Rev2");
        public static readonly FormFields MusterPTV2Rev2_FormFields = new FormFields(MusterPTV2Rev2)
        {
        PrintArea = "PDF",
        StartPage = 1,
        };

        public static FormResolutionKey MusterPTV2Rev3 = new FormResolutionKey("Muster_PTV2_Rev3");
         public static readonly FormFields MusterPTV2Rev3_FormFields = new FormFields(MusterPTV2Rev3)
        {
          PrintArea = "PDF",
          StartPage = 1,
        };

        public static FormResolutionKey MusterPTV2Rev4 = new FormResolutionKey("Muster_PTV2_Rev4");
         public static readonly FormFields MusterPTV2Rev4_FormFields = new FormFields(MusterPTV2Rev4)
        {
          PrintArea = "PDF",
          StartPage = 1,
        };

        public static FormResolutionKey MusterPTV2Rev5 = new FormResolutionKey("Muster_PTV2_Rev5");
         public static readonly FormFields MusterPTV2Rev5_FormFields = new FormFields(MusterPTV2Rev5)
        {
          PrintArea = "PDF",
          StartPage = 1,
        };
        #endregion

        #region MusterPTV11
        /// <summary>
        /// The base key plus Rev2 and Rev3 inside the region; Rev4 follows after the #endregion.
        /// </summary>
        public static FormResolutionKey MusterPTV11 = new FormResolutionKey("Muster_PTV11");
        public static readonly FormFields MusterPTV11_FormFields = new FormFields(MusterPTV11)
        {
          PrintArea = "PDF",
          StartPage = 1,
        };

        public static FormResolutionKey MusterPTV11Rev2 = new FormResolutionKey("Muster_PTV11_Rev2");
        public static readonly FormFields MusterPTV11Rev2_FormFields = new FormFields(MusterPTV11Rev2)
        {
        PrintArea = "PDF",
        StartPage = 1,
        };

        public static FormResolutionKey MusterPTV11Rev3 = new FormResolutionKey("Muster_PTV11_Rev3");
         public static readonly FormFields MusterPTV11Rev3_FormFields = new FormFields(MusterPTV11Rev3)
        {
          PrintArea = "PDF",
          StartPage = 1,
        };
        #endregion

        /// <summary>
        /// This sits after the #endregion of its group. Regions only affect editor folding, so the
        /// field is still an ordinary member and is in the validation list.
        /// </summary>
        public static FormResolutionKey MusterPTV11Rev4 = new FormResolutionKey("Muster_PTV11_Rev4");
        public static readonly FormFields MusterPTV11Rev4_FormFields = new FormFields(MusterPTV11Rev4)
        {
        PrintArea = "PDF",
        StartPage = 1,
        };

        #region MusterPTV12

        /// <summary>
        /// Same layout as the PTV groups above: base plus Rev2 and Rev3, all with PDF and StartPage
        /// 1.
        /// </summary>
        public static FormResolutionKey MusterPTV12 = new FormResolutionKey("Muster_PTV12");
        public static readonly FormFields MusterPTV12_FormFields = new FormFields(MusterPTV12)
        {
          PrintArea = "PDF",
          StartPage = 1,
        };

        public static FormResolutionKey MusterPTV12Rev2 = new FormResolutionKey("Muster_PTV12_Rev2");
        public static readonly FormFields MusterPTV12Rev2_FormFields = new FormFields(MusterPTV12Rev2)
        {
        PrintArea = "PDF",
        StartPage = 1,
        };

        public static FormResolutionKey MusterPTV12Rev3 = new FormResolutionKey("Muster_PTV12_Rev3");
         public static readonly FormFields MusterPTV12Rev3_FormFields = new FormFields(MusterPTV12Rev3)
        {
          PrintArea = "PDF",
          StartPage = 1,
        };
        #endregion

        #region DMP Teilnahmeerklaerungen
        /// <summary>
        /// Two independent literal keys without revisions or print settings.
        /// </summary>
        public static FormResolutionKey DMP_TE_DM = new FormResolutionKey("DMP_TE_DM");
        public static FormResolutionKey DMP_TE_All = new FormResolutionKey("DMP_TE_All");
        #endregion

        #region BG_F1050_A13
        /// <summary>
        /// This base key feeds all four derived keys below, and they must stay in this order.
        /// </summary>
        public static FormResolutionKey BG_F1050_A13 = new FormResolutionKey("BG_F1050_A13");
        /// <summary>
        /// If UniqueName returns the constructor's name, this gives "BG_F1050_A13_Rev1".
        /// </summary>
        public static FormResolutionKey BG_F1050_A13Rev1 = new FormResolutionKey(FormularDefinitions.BG_F1050_A13.UniqueName + "_Rev1");
        /// <summary>
        /// This appends "_Voll_Rev1" to the base name, not to Rev1, giving
        /// "BG_F1050_A13_Voll_Rev1".
        /// </summary>
        public static FormResolutionKey BG_F1050_A13_Voll_Rev1 = new FormResolutionKey(FormularDefinitions.BG_F1050_A13.UniqueName + "_Voll_Rev1");
        /// <summary>
        /// Chained on Rev1, this gives "BG_F1050_A13_Rev1_Rev2".
        /// </summary>
        public static FormResolutionKey BG_F1050_A13Rev2 = new FormResolutionKey(FormularDefinitions.BG_F1050_A13Rev1.UniqueName + "_Rev2");
        /// <summary>
        /// Chained on the _Voll Rev1 key, this gives "BG_F1050_A13_Voll_Rev1_Rev2". It reads the
        /// line two above, which must be declared first.
        /// </summary>
        public static FormResolutionKey BG_F1050_A13_Voll_Rev2 = new FormResolutionKey(FormularDefinitions.BG_F1050_A13_Voll_Rev1.UniqueName + "_Rev2");
        #endregion

        #region BG_F1050
        public static FormResolutionKey BG_F1050 = new FormResolutionKey("BG_F1050");
        #endregion

        #region BG_F1100
        public static FormResolutionKey BG_F1100 = new FormResolutionKey("BG_F1100");
        #endregion

        #region BG_F6000
        public static FormResolutionKey BG_F6000 = new FormResolutionKey("BG_F6000");
        #endregion

        #region BG_F6050
        /// <summary>
        /// The F6050 keys pair each revision with a separate Page3 key, all as literals.
        /// </summary>
        public static FormResolutionKey BG_F6050 = new FormResolutionKey("BG_F6050");

        public static FormResolutionKey BG_F6050_Rev1 = new FormResolutionKey("BG_F6050_Rev1");
        public static FormResolutionKey BG_F6050_Page3_Rev1 = new FormResolutionKey("BG_F6050_Page3_Rev1");

        public static FormResolutionKey BG_F6050_Rev2 = new FormResolutionKey("BG_F6050_Rev2");
        public static FormResolutionKey BG_F6050_Page3_Rev2 = new FormResolutionKey("BG_F6050_Page3_Rev2");
        #endregion

        #region BG_F6052
        public static FormResolutionKey BG_F6052 = new FormResolutionKey("BG_F6052");

        public static FormResolutionKey BG_F6052_Rev1 = new FormResolutionKey("BG_F6052_Rev1");
        public static FormResolutionKey BG_F6052_Page3_Rev1 = new FormResolutionKey("BG_F6052_Page3_Rev1");
        #endregion

        #region BG_F6120
        /// <summary>
        /// In the field names the page comes after the revision ("Rev1_Page2"), while in the
        /// strings it comes before ("_Page2_Rev1").
        /// </summary>
        public static FormResolutionKey BG_F6120 = new FormResolutionKey("BG_F6120");
        public static FormResolutionKey BG_F6120Rev1 = new FormResolutionKey("BG_F6120_Rev1");
        public static FormResolutionKey BG_F6120Rev1_Page2 = new FormResolutionKey("BG_F6120_Page2_Rev1");
        public static FormResolutionKey BG_F6120Rev2 = new FormResolutionKey("BG_F6120_Rev2");
        public static FormResolutionKey BG_F6120Rev2_Page2 = new FormResolutionKey("BG_F6120_Page2_Rev2");
        #endregion

        #region BG_F6122
        /// <summary>
        /// This follows the same page-key pattern as the previous region, for Rev1 only.
        /// </summary>
        public static FormResolutionKey BG_F6122 = new FormResolutionKey("BG_F6122");

        public static FormResolutionKey BG_F6122Rev1 = new FormResolutionKey("BG_F6122_Rev1");
        public static FormResolutionKey BG_F6122Rev1_Page2 = new FormResolutionKey("BG_F6122_Page2_Rev1");

        #endregion

        #region EinschreibeBelegVarianteA
        /// <summary>
        /// The string writes "Einschreibebeleg" with a lowercase b, while the field name
        /// capitalizes it.
        /// </summary>
        public static FormResolutionKey EinschreibeBelegVarianteA = new FormResolutionKey("Einschreibebeleg_Variante_A");
        /// <summary>
        /// Derived from the base, so it yields "Einschreibebeleg_Variante_A_Rev1" if UniqueName
        /// returns the constructor's name.
        /// </summary>
        public static FormResolutionKey EinschreibeBelegVarianteARev1 = new FormResolutionKey(FormularDefinitions.EinschreibeBelegVarianteA.UniqueName + "_Rev1");
        #endregion

        #region Begleitschreiben_FaV
        public static FormResolutionKey Begleitschreiben_FaV = new FormResolutionKey("Begleitschreiben_FaV");
        #endregion

        #region Rezept_SSB
        /// <summary>
        /// A single literal key; the Rev1 below is not derived from it.
        /// </summary>
        public static FormResolutionKey Rezept_SSB = new FormResolutionKey("Rezept_SSB");
        /// <summary>
        /// This is the only key here built with the two-argument constructor that also takes a
        /// System.DateTime. Its name string shares no prefix with Rezept_SSB's.
        /// </summary>
        public static FormResolutionKey Rezept_SSB_Rev1 = new FormResolutionKey("CO_DE_RP_SSB_BY", new System.DateTime(2020, 10, 1));
        #endregion

        #region Validate all resolution keys for FormFields and templatefield :rev351732
        /// <summary>
        /// Liste aller möglichen FormFields der FormularDefinitions, benutzt zur Überprüfung der Formate vom 
        /// Stammdatenformular.
        /// </summary>
        public static List<FormFields> Formular_ValidateFormFields = new List<FormFields>
      {
        Muster01_FormFields,
        Muster01Rev1_FormFields,
        Muster01Rev2_FormFields,
        Muster01Rev3_FormFields,
        Muster02_FormFields,
        Muster02Rev1_FormFields,
        Muster03_FormFields,
        Muster04_FormFields,
        Muster04Rev1_FormFields,
        Muster04Rev2_FormFields,
        Muster04Rev3_FormFields,
        Muster04Rev4_FormFields,
        Muster0502_FormFields,
        Muster0502Rev1_FormFields,
        Muster06_FormFields,
        Muster06Rev1_FormFields,
        Muster07_FormFields,
        Muster08_FormFields,
        Muster08A_FormFields,
        Muster09_FormFields,
        Muster09Rev3_FormFields,
        Muster10_FormFields,
        Muster10Rev1_FormFields,
        Muster10Rev2_FormFields,
        Muster10Rev3_FormFields,
        Muster10a_FormFields,
        Muster10aRev1_FormFields,
        Muster10c_FormFields,
        Muster10cRev1_FormFields,
        Muster11_FormFields,
        Muster12_FormFields,
        Muster12VALRODEX_FormFields,
        Muster12Rev1_FormFields,
        Muster12Rev2_FormFields,
        Muster12Rev3_FormFields,
        Muster12Rev4_FormFields,
        Muster12Rev3_WELDELOR_FormFields,
        Muster12VALRODEXRev1_FormFields,
        Muster12VALRODEXRev2_FormFields,
        Muster13_FormFields,
        Muster13Rev1_FormFields,
        Muster13Rev2_FormFields,
        Muster13Rev3_FormFields,
        Muster13Rev4_FormFields,
        Muster13PhH_FormFields,
        Muster13PhHRev1_FormFields,
        Muster13PhHRev2_FormFields,
        Muster13PhHRev3_FormFields,
        Muster13PoH_FormFields,
        Muster13PoHRev1_FormFields,
        Muster13PoHRev2_FormFields,
        Muster13PoHRev3_FormFields,
        Muster13Phys_FormFields,
        Muster13Podo_FormFields,
        Muster14_FormFields,
        Muster14Rev1_FormFields,
        Muster14Rev2_FormFields,
        Muster14Rev3_FormFields,
        Muster14Rev4_FormFields,
        Muster14H_FormFields,
        Muster14HRev1_FormFields,
        Muster14HRev2_FormFields,
        Muster14HRev3_FormFields,
        Muster14Logo_FormFields,
        Muster15_FormFields,
        Muster18_FormFields,
        Muster18Rev1_FormFields,
        Muster18Rev2_FormFields,
        Muster18Rev3_FormFields,
        Muster18Rev4_FormFields,
        Muster18H_FormFields,
        Muster18HRev1_FormFields,
        Muster18HRev2_FormFields,
        Muster18HRev3_FormFields,
        Muster18Ergo_FormFields,
        Muster19_FormFields,
        Muster19Rev1_FormFields,
        Muster20_FormFields,
        Muster20Rev1_FormFields,
        Muster20Rev2_FormFields,
        Muster21_FormFields,
        Muster21Rev1_FormFields,
        Muster21Rev2_FormFields,
        Muster21Rev3_FormFields,
        Muster22_FormFields,
        Muster26_FormFields,
        Muster26Rev1_FormFields,
        Muster27_FormFields,
        Muster28_FormFields,
        Muster28Rev1_FormFields,
        Muster30_FormFields,
        Muster36_FormFields,
        Muster39_FormFields,
        Muster39Rev2_FormFields,
        Muster39Rev3_FormFields,
        Muster39Rev4_FormFields,
        Muster39Rev5_FormFields,
        Muster40_FormFields,
        Muster40Rev1_FormFields,
        Muster52_FormFields,
        Muster52Rev1_FormFields,
        Muster52HzV_FormFields,
        Muster55_FormFields,
        Muster55Rev1_FormFields,
        Muster56_FormFields,
        Muster56Rev1_FormFields,
        Muster60_FormFields,
        Muster60Rev1_FormFields,
        Muster60Rev2_FormFields,
        Muster60Rev3_FormFields,
        Muster60Rev4_FormFields,
        Muster61_FormFields,
        Muster61Rev1_FormFields,
        Muster61Rev2_FormFields,
        Muster61Rev3_FormFields,
        Muster61Rev4_FormFields,
        Muster62A_FormFields,
        Muster62B_FormFields,
        Muster62C_FormFields,
        Muster63_FormFields,
        Muster64_FormFields,
        Muster65_FormFields,
        Muster80_FormFields,
        Muster81_FormFields,
        MusterVKurA_FormFields,
        MusterAFK_FormFields,
        MusterKVRezeptRev1_FormFields,
        CALLEZOChildrenReha_FormFields,
        VALRODEXTeilnahmeErklaerungVersicherte6_FormFields,
        VALRODEX_NPPP_OC_BeratungsBogenSozDienst_FormFields,
        VALRODEX_NPPP_OC_BeratungsBogenSozDienst_FormFieldsRev1,
        VALRODEX_NPPP_OC_BeratungsBogenSozDienst_FormFieldsRev2,
        VALRODEX_NPPP_OC_BeratungsBogenSozDienst_FormFieldsRev3,
        VALRODEX_NPPP_OC_BeratungsBogenSozDienst_FormFieldsRev4,
        AOKBYAMTHO_FormFields, AOKBYAMTHO_Voll_FormFields, AOKHHUeberleitungsbogenRev1_FormFields,
        AOKHHUeberleitungsbogenRev1_Voll_FormFields, AOKSHUeberleitungsbogenRev1_FormFields,
        AOKSHUeberleitungsbogen_VollRev1_FormFields,
        BKKBYNotfallPlanGeriatrischerPatient_FormFields,
        BKKBYUeberleitungsbogen_FormFields, BKKBYUeberleitungsbogen_Voll_FormFields,
        AmbulantSurgery_FormFields, BKK_FA_BeratungsBogenPatBegleitung_FormFields,
        BKK_FA_BeratungsBogenPatBegleitungRev1_FormFields, BKK_FA_BeratungsBogenPatBegleitungRev2_FormFields,
        BKK_FA_BeratungsBogenPatBegleitungRev3_FormFields, BKK_FA_BeratungsBogenPatBegleitungRev4_FormFields,
        BKK_FA_BeratungsBogenPatBegleitungRev5_FormFields, EKBYUeberleitungsbogen_FormFields,
        EKBYUeberleitungsbogen_Voll_FormFields, WLUeberleitungsbogen_FormFields,
        WLUeberleitungsbogen_Voll_FormFields, NOUeberleitungsbogen_FormFields,
        NOUeberleitungsbogenRev1_FormFields, NOUeberleitungsbogenRev2_FormFields,
        NOUeberleitungsbogen_Voll_FormFields, NOUeberleitungsbogenRev1_Voll_FormFields,
        NOUeberleitungsbogenRev2_Voll_FormFields, RVKBSSNUeberleitungsbogenRev1_FormFields,
        VALRODEX_RV_KBS_NO_WL_HZV_UeberleitungsbogenRev1_FormFields, VALRODEX_RV_KBS_NO_WL_HZV_UeberleitungsbogenRev1_Voll_FormFields,
        BKK_EK_NO_WL_HZV_Überleitungsbogen_FormFields, BKK_EK_NO_WL_HZV_Überleitungsbogen_voll_FormFields,
        MusterPTV1_FormFields, MusterPTV1Rev2_FormFields, MusterPTV1Rev3_FormFields,
        MusterPTV2_FormFields, MusterPTV2Rev2_FormFields, MusterPTV2Rev3_FormFields,
        MusterPTV2Rev4_FormFields, MusterPTV2Rev5_FormFields,
        MusterPTV11_FormFields, MusterPTV11Rev2_FormFields, MusterPTV11Rev3_FormFields,
            MusterPTV11Rev4_FormFields, MusterPTV12_FormFields, MusterPTV12Rev2_FormFields,
        MusterPTV12Rev3_FormFields 
      };
        /// <summary>
        /// Liste aller möglichen templatefields der FormularDefinitions, benutzt zur Überprüfung der Formate vom 
        /// Stammdatenformular.
        /// </summary>
        public static List<FormFields> Formular_TemplateFormFields = new List<FormFields>
      {
          Muster01_BarcodeFields1a, Muster01_BarcodeFields1c, Muster02_BarcodeFields2a,
          Muster02_BarcodeFields2b, Muster03_BarcodeFields, Muster04Rev3_BarcodeFields,
          Muster04Rev4_BarcodeFields, Muster06_BarcodeFields, Muster06Rev1_BarcodeFields,
          Muster09_BarcodeFields, Muster09Rev3_BarcodeFields, Muster10_BarcodeFields,
          Muster10Rev1_BarcodeFields, Muster10Rev2_BarcodeFields, Muster10Rev3_BarcodeFields,
          Muster10a_BarcodeFields, Muster10aRev1_BarcodeFields, Muster15_BarcodeFields1a,
          Muster19_BarcodeFields1, Muster19_BarcodeFields2, Muster21Rev3_BarcodeFields,
          Muster30_BarcodeFields, Muster39_BarcodeFieldsd, Muster39_BarcodeFieldsb,
          Muster39Rev2_BarcodeFieldsd, Muster39Rev5_BarcodeFields39a, Muster39Rev5_BarcodeFields39b,
          Muster01Rev1_BarcodeFields1a, Muster01Rev1_BarcodeFields1c, Muster01Rev3_BarcodeFields1a,
          Muster01Rev2_BarcodeFields1a, Muster02Rev1_BarcodeFields2b, Muster02Rev1_BarcodeFields2a,
          Muster04Rev3_BarcodeFields, Muster04Rev4_BarcodeFields, Muster09_BarcodeFields,
            Muster09Rev3_BarcodeFields, Muster10_BarcodeFields ,Muster10Rev1_BarcodeFields,
            Muster10Rev2_BarcodeFields, Muster10Rev3_BarcodeFields, Muster19_BarcodeFields1,
            Muster19_BarcodeFields2, Muster19Rev1_BarcodeFields1, Muster19Rev1_BarcodeFields2,
            Muster21Rev2_BarcodeFields, Muster30_BarcodeFields, Muster39_BarcodeFieldsd, Muster39_BarcodeFieldsb,
            Muster39Rev2_BarcodeFieldsd, Muster39Rev2_BarcodeFieldsb, Muster39Rev3_BarcodeFieldsd, Muster39Rev3_BarcodeFieldsb,
            Muster09_BarcodeFields
      };
        #endregion
    }
}
