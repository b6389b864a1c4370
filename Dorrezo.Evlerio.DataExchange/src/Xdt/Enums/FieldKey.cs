/*
 * Names the Xdt field codes as enum members and attaches each code's settings through a Field
 * attribute, whose first string is the four-digit code that the member name repeats after FK.
 * Members get implicit integer values in declaration order starting at zero, so the integer is a
 * position and not the code: None is 0, GenericCustom is 1 and FK0101 is 2. Two attribute shapes
 * occur. The short one has a code and two flags; the long one has four code strings, four flags
 * and, in every long entry but FK9106, three numbers. The #region blocks group members for reading
 * only and play no part in values or attributes.
 */
namespace Dorrezo.Evlerio.DataExchange.Xdt.Enums
{
    /// <summary>
    /// No member sets an explicit value, so each member takes the previous member's value plus one.
    /// Inserting, removing or reordering a member renumbers every member after it, and code that
    /// stores, casts or compares the integer instead of the name or the attribute code would then
    /// see different results. Enum.Parse also reads a digit string as that integer: parsing "0101"
    /// gives value 101, which is FK3119 here, not FK0101.
    /// </summary>
    public enum FieldKey
    {
        /// <summary>
        /// None has value 0 and no Field attribute. As a result, default(FieldKey), an unassigned
        /// FieldKey field and a zeroed array element all read as None rather than as a coded
        /// member.
        /// </summary>
        None,

        /// <summary>
        /// GenericCustom has value 1 and, like None, carries no Field attribute. Anything that
        /// looks up the attribute on this member finds none, so it has no four-digit code of its
        /// own.
        /// </summary>
        GenericCustom,

        #region 0101-0132 - Custom

        /// <summary>
        /// This is the short form: a code string followed by two flags. FK0101 is the first coded
        /// member, and its integer value is 2, which shows the distance between a member's value
        /// and its code 0101.
        /// </summary>
        [Field("0101", false, false)]
        FK0101,

        /// <summary>
        /// This is the long form: the code written four times, then four flags, then three numbers.
        /// Here all four strings are 0102, all flags are false, and each of the three numbers is
        /// 60, which is the number that recurs most often among the long entries.
        /// </summary>
        [Field("0102", "0102", "0102", "0102", false, false, false, false, 60, 60, 60)]
        FK0102,

        [Field("0103", "0103", "0103", "0103", false, false, false, false, 60, 60, 60)]
        FK0103,

        [Field("0104", false, false)]
        FK0104,

        [Field("0105", false, false)]
        FK0105,

        [Field("0111", "0111", "0111", "0111", false, false, false, false, 60, 60, 60)]
        FK0111,

        [Field("0121", "0121", "0121", "0121", false, false, false, false, 60, 60, 60)]
        FK0121,

        /// <summary>
        /// FK0122 has the same long shape as its neighbours but uses 7 in place of 60. In every
        /// long entry that carries numbers, the three numbers are equal to one another, so a change
        /// to one of them has to be matched in the other two to keep that pattern.
        /// </summary>
        [Field("0122", "0122", "0122", "0122", false, false, false, false, 7, 7, 7)]
        FK0122,

        [Field("0123", "0123", "0123", "0123", false, false, false, false, 60, 60, 60)]
        FK0123,

        [Field("0124", "0124", "0124", "0124", false, false, false, false, 60, 60, 60)]
        FK0124,

        [Field("0125", "0125", "0125", "0125", false, false, false, false, 60, 60, 60)]
        FK0125,

        [Field("0126", "0126", "0126", "0126", false, false, false, false, 60, 60, 60)]
        FK0126,

        [Field("0127", "0127", "0127", "0127", false, false, false, false, 60, 60, 60)]
        FK0127,

        [Field("0128", "0128", "0128", "0128", false, false, false, false, 7, 7, 7)]
        FK0128,

        [Field("0129", "0129", "0129", "0129", false, false, false, false, 60, 60, 60)]
        FK0129,

        [Field("0130", "0130", "0130", "0130", false, false, false, false, 60, 60, 60)]
        FK0130,

        [Field("0131", "0131", "0131", "0131", false, false, false, false, 60, 60, 60)]
        FK0131,

        [Field("0132", "0132", "0132", "0132", false, false, false, false, 60, 60, 60)]
        FK0132,

        #endregion 0101-0132 - Custom

        #region 0200-0299 - Patient

        /// <summary>
        /// FK0201 opens the next group with integer value 20. The 18 coded members before it occupy
        /// values 2 to 19.
        /// </summary>
        [Field("0201", false, false)]
        FK0201,

        [Field("0202", false, false)]
        FK0202,

        [Field("0203", "0203", "0203", "0203", false, false, false, false, 60, 60, 60)]
        FK0203,

        [Field("0204", false, false)]
        FK0204,

        [Field("0205", "0205", "0205", "0205", false, false, false, false, 60, 60, 60)]
        FK0205,

        [Field("0206", false, false)]
        FK0206,

        [Field("0207", false, false)]
        FK0207,

        [Field("0208", "0208", "0208", "0208", false, false, false, false, 60, 60, 60)]
        FK0208,

        [Field("0209", "0209", "0209", "0209", false, false, false, false, 60, 60, 60)]
        FK0209,

        [Field("0210", false, false)]
        FK0210,

        [Field("0211", "0211", "0211", "0211", false, false, false, false, 60, 60, 60)]
        FK0211,

        [Field("0212", "0212", "0212", "0212", false, false, false, false, 9, 9, 9)]
        FK0212,

        /// <summary>
        /// FK0213 is a long entry whose flags read (false, true, true, true), with 3 as each
        /// number. FK5035 shares this flag pattern but uses 8 as its numbers.
        /// </summary>
        [Field("0213", "0213", "0213", "0213", false, true, true, true, 3, 3, 3)]
        FK0213,

        [Field("0214", "0214", "0214", "0214", false, false, false, false, 60, 60, 60)]
        FK0214,

        [Field("0215", "0215", "0215", "0215", false, false, false, false, 7, 7, 7)]
        FK0215,

        [Field("0216", "0216", "0216", "0216", false, false, false, false, 60, 60, 60)]
        FK0216,

        [Field("0218", "0218", "0218", "0218", false, false, false, false, 60, 60, 60)]
        FK0218,

        [Field("0219", "0219", "0219", "0219", false, false, false, false, 20, 20, 20)]
        FK0219,

        [Field("0220", "0220", "0220", "0220", false, false, false, false, 45, 45, 45)]
        FK0220,

        [Field("0221", "0221", "0221", "0221", false, false, false, false, 20, 20, 20)]
        FK0221,

        [Field("0222", "0222", "0222", "0222", false, false, false, false, 9, 9, 9)]
        FK0222,

        [Field("0223", "0223", "0223", "0223", false, false, false, false, 9, 9, 9)]
        FK0223,

        [Field("0224", false, false)]
        FK0224,

        [Field("0225", false, false)]
        FK0225,

        [Field("0226", false, false)]
        FK0226,

        [Field("0227", false, false)]
        FK0227,

        [Field("0228", false, false)]
        FK0228,

        #endregion 0200-0299 - Patient

        #region 0300-0399 - Control

        /// <summary>
        /// FK0300 has value 47. This group runs on from 0305 into codes 0915 to 0978 without any
        /// break in the numbering.
        /// </summary>
        [Field("0300", false, false)]
        FK0300,

        [Field("0301", false, false)]
        FK0301,

        [Field("0302", "0302", "0302", "0302", false, false, false, false, 60, 60, 60)]
        FK0302,

        [Field("0303", "0303", "0303", "0303", false, false, false, false, 60, 60, 60)]
        FK0303,

        [Field("0304", false, false)]
        FK0304,

        [Field("0305", false, false)]
        FK0305,

        /// <summary>
        /// The jump in codes from 0305 to 0915 leaves the integer values contiguous: FK0305 is 52
        /// and FK0915 is 53. Gaps in the codes never show up as gaps in the values, because no
        /// member sets a value explicitly.
        /// </summary>
        [Field("0915", false, false)]
        FK0915,

        [Field("0917", false, false)]
        FK0917,

        [Field("0918", false, false)]
        FK0918,

        /// <summary>
        /// FK0919 is a short entry whose second flag is true. The short entries here appear in the
        /// patterns (false, false), (true, false) and (false, true).
        /// </summary>
        [Field("0919", false, true)]
        FK0919,

        [Field("0920", false, false)]
        FK0920,

        [Field("0922", false, false)]
        FK0922,

        [Field("0923", false, false)]
        FK0923,

        [Field("0925", false, false)]
        FK0925,

        [Field("0950", false, false)]
        FK0950,

        [Field("0951", false, false)]
        FK0951,

        [Field("0952", false, false)]
        FK0952,

        [Field("0953", false, false)]
        FK0953,

        [Field("0960", false, true)]
        FK0960,

        [Field("0961", false, false)]
        FK0961,

        [Field("0962", false, false)]
        FK0962,

        [Field("0970", false, false)]
        FK0970,

        [Field("0971", false, false)]
        FK0971,

        [Field("0972", false, false)]
        FK0972,

        [Field("0975", false, false)]
        FK0975,

        [Field("0976", false, false)]
        FK0976,

        [Field("0977", false, false)]
        FK0977,

        [Field("0978", false, false)]
        FK0978,

        #endregion 0300-0399 - Control

        /// <summary>
        /// FK2002 stands outside every region but still takes the next value, 75, right after
        /// FK0978 at 74. Moving it elsewhere in the list would renumber every member between its
        /// old position and its new one.
        /// </summary>
        [Field("2002", false, false)]
        FK2002,

        #region 3000-3299 - Doctor

        /// <summary>
        /// FK3000 has value 76 and opens a group of 45 members that runs to FK3211 at 120.
        /// </summary>
        [Field("3000", "3000", "3000", "3000", false, false, false, false, 20, 20, 20)]
        FK3000,

        [Field("3003", "3003", "3003", "3003", false, false, false, false, 60, 60, 60)]
        FK3003,

        [Field("3004", false, false)]
        FK3004,

        [Field("3006", "3006", "3006", "3006", false, false, false, false, 11, 11, 11)]
        FK3006,

        [Field("3010", false, true)]
        FK3010,

        [Field("3011", false, false)]
        FK3011,

        [Field("3012", false, false)]
        FK3012,

        [Field("3013", false, false)]
        FK3013,

        [Field("3100", "3100", "3100", "3100", false, false, false, false, 20, 20, 20)]
        FK3100,

        [Field("3101", "3101", "3101", "3101", false, false, false, false, 45, 45, 45)]
        FK3101,

        [Field("3102", "3102", "3102", "3102", false, false, false, false, 45, 45, 45)]
        FK3102,

        [Field("3103", false, false)]
        FK3103,

        [Field("3104", "3104", "3104", "3104", false, false, false, false, 20, 20, 20)]
        FK3104,

        [Field("3105", "3105", "3105", "3105", false, false, false, false, 12, 12, 12)]
        FK3105,

        [Field("3106", false, false)]
        FK3106,

        [Field("3107", "3107", "3107", "3107", false, false, false, false, 46, 46, 46)]
        FK3107,

        [Field("3108", false, false)]
        FK3108,

        [Field("3109", "3109", "3109", "3109", false, false, false, false, 9, 9, 9)]
        FK3109,

        [Field("3110", false, false)]
        FK3110,

        [Field("3111", false, false)]
        FK3111,

        [Field("3112", "3112", "3112", "3112", false, false, false, false, 10, 10, 10)]
        FK3112,

        [Field("3113", "3113", "3113", "3113", false, false, false, false, 40, 40, 40)]
        FK3113,

        [Field("3114", false, false)]
        FK3114,

        [Field("3115", "3115", "3115", "3115", false, false, false, false, 40, 40, 40)]
        FK3115,

        [Field("3116", false, false)]
        FK3116,

        /// <summary>
        /// FK3119 has integer value 101. This is the member that a cast (FieldKey)101 or a parse of
        /// the string "0101" lands on.
        /// </summary>
        [Field("3119", "3119", "3119", "3119", false, false, false, false, 10, 10, 10)]
        FK3119,

        [Field("3120", "3120", "3120", "3120", false, false, false, false, 20, 20, 20)]
        FK3120,

        [Field("3121", "3121", "3121", "3121", false, false, false, false, 10, 10, 10)]
        FK3121,

        [Field("3122", "3122", "3122", "3122", false, false, false, false, 40, 40, 40)]
        FK3122,

        [Field("3123", "3123", "3123", "3123", false, false, false, false, 8, 8, 8)]
        FK3123,

        [Field("3124", "3124", "3124", "3124", false, false, false, false, 3, 3, 3)]
        FK3124,

        [Field("3150", false, false)]
        FK3150,

        [Field("3152", false, false)]
        FK3152,

        [Field("3200", "3200", "3200", "3200", false, false, false, false, 15, 15, 15)]
        FK3200,

        [Field("3201", "3201", "3201", "3201", false, false, false, false, 28, 28, 28)]
        FK3201,

        [Field("3202", "3202", "3202", "3202", false, false, false, false, 28, 28, 28)]
        FK3202,

        [Field("3203", false, false)]
        FK3203,

        [Field("3204", false, false)]
        FK3204,

        [Field("3205", "3205", "3205", "3205", false, false, false, false, 28, 28, 28)]
        FK3205,

        [Field("3206", "3206", "3206", "3206", false, false, false, false, 15, 15, 15)]
        FK3206,

        [Field("3207", "3207", "3207", "3207", false, false, false, false, 10, 10, 10)]
        FK3207,

        [Field("3208", false, false)]
        FK3208,

        [Field("3209", "3209", "3209", "3209", false, false, false, false, 23, 23, 23)]
        FK3209,

        [Field("3210", false, false)]
        FK3210,

        /// <summary>
        /// FK3211 closes its group at value 120, so the next member, FK3601, takes 121 even though
        /// its code jumps by almost four hundred.
        /// </summary>
        [Field("3211", "3211", "3211", "3211", false, false, false, false, 20, 20, 20)]
        FK3211,

        #endregion 3000-3299 - Doctor

        #region 3600-3699 - Treatment Additional

        /// <summary>
        /// FK3601 has value 121. This group mixes both attribute shapes: it uses short entries up
        /// to FK3675 and long entries for FK3676 and FK3677.
        /// </summary>
        [Field("3601", false, false)]
        FK3601,

        [Field("3602", false, false)]
        FK3602,

        [Field("3603", false, false)]
        FK3603,

        [Field("3610", false, false)]
        FK3610,

        [Field("3612", false, false)]
        FK3612,

        [Field("3618", false, false)]
        FK3618,

        [Field("3619", false, false)]
        FK3619,

        [Field("3620", false, false)]
        FK3620,

        [Field("3622", false, false)]
        FK3622,

        [Field("3623", false, false)]
        FK3623,

        [Field("3625", false, false)]
        FK3625,

        /// <summary>
        /// FK3626 is the first short entry here with its first flag true. FK3650, FK3652 to FK3662,
        /// FK3670 and FK3672 share the same (true, false) pattern, while FK3673 uses (false, true).
        /// </summary>
        [Field("3626", true, false)]
        FK3626,

        [Field("3627", false, false)]
        FK3627,

        [Field("3628", false, false)]
        FK3628,

        [Field("3630", false, false)]
        FK3630,

        [Field("3631", false, false)]
        FK3631,

        [Field("3635", false, false)]
        FK3635,

        [Field("3637", false, false)]
        FK3637,

        [Field("3649", false, false)]
        FK3649,

        [Field("3650", true, false)]
        FK3650,

        [Field("3651", false, false)]
        FK3651,

        [Field("3652", true, false)]
        FK3652,

        [Field("3654", true, false)]
        FK3654,

        [Field("3656", true, false)]
        FK3656,

        [Field("3658", true, false)]
        FK3658,

        [Field("3660", true, false)]
        FK3660,

        [Field("3662", true, false)]
        FK3662,

        [Field("3664", false, false)]
        FK3664,

        [Field("3666", false, false)]
        FK3666,

        [Field("3668", false, false)]
        FK3668,

        [Field("3670", true, false)]
        FK3670,

        [Field("3672", true, false)]
        FK3672,

        [Field("3673", false, true)]
        FK3673,

        [Field("3674", false, false)]
        FK3674,

        [Field("3675", false, false)]
        FK3675,

        /// <summary>
        /// FK3676 is a long entry whose first flag is true and whose other three flags are false.
        /// FK3677, FK4205, FK4207 to FK4209, and several entries among the 50xx and 60xx codes use
        /// the same pattern.
        /// </summary>
        [Field("3676", "3676", "3676", "3676", true, false, false, false, 60, 60, 60)]
        FK3676,

        [Field("3677", "3677", "3677", "3677", true, false, false, false, 60, 60, 60)]
        FK3677,

        #endregion 3600-3699 - Treatment Additional

        #region 4100-4199 - Guarantor

        /// <summary>
        /// FK4101 has value 158. The group has 26 members and runs to FK4135 at 183.
        /// </summary>
        [Field("4101", false, false)]
        FK4101,

        [Field("4102", false, false)]
        FK4102,

        /// <summary>
        /// FK4103 is a short entry with flags (false, true). This group has two long entries,
        /// FK4108 with 30 as each number and FK4124 with 60.
        /// </summary>
        [Field("4103", false, true)]
        FK4103,

        [Field("4104", false, false)]
        FK4104,

        [Field("4105", false, false)]
        FK4105,

        [Field("4106", false, false)]
        FK4106,

        [Field("4107", false, false)]
        FK4107,

        [Field("4108", "4108", "4108", "4108", false, false, false, false, 30, 30, 30)]
        FK4108,

        [Field("4109", false, false)]
        FK4109,

        [Field("4110", false, false)]
        FK4110,

        [Field("4111", false, false)]
        FK4111,

        [Field("4112", false, false)]
        FK4112,

        [Field("4113", false, false)]
        FK4113,

        [Field("4114", false, false)]
        FK4114,

        [Field("4115", false, false)]
        FK4115,

        [Field("4121", false, false)]
        FK4121,

        [Field("4122", false, false)]
        FK4122,

        [Field("4123", false, false)]
        FK4123,

        [Field("4124", "4124", "4124", "4124", false, false, false, false, 60, 60, 60)]
        FK4124,

        [Field("4125", false, false)]
        FK4125,

        [Field("4126", false, false)]
        FK4126,

        [Field("4131", false, false)]
        FK4131,

        [Field("4132", false, false)]
        FK4132,

        [Field("4133", false, false)]
        FK4133,

        [Field("4134", false, false)]
        FK4134,

        [Field("4135", "4135", "4135", "4135", false, false, false, false, 60, 60, 60)]
        FK4135,

        #endregion 4100-4199 - Guarantor

        #region 4200-4299 - Insurance

        /// <summary>
        /// FK4201 has value 184 and starts the largest group in the enum, with 61 members running
        /// up to FK4299 at 244.
        /// </summary>
        [Field("4201", false, false)]
        FK4201,

        [Field("4202", false, false)]
        FK4202,

        [Field("4204", false, false)]
        FK4204,

        /// <summary>
        /// FK4205 is a long entry with value 187 and its first flag true. FK4207, FK4208 and FK4209
        /// repeat the same attribute arguments apart from the code.
        /// </summary>
        [Field("4205", "4205", "4205", "4205", true, false, false, false, 60, 60, 60)]
        FK4205,

        [Field("4206", false, false)]
        FK4206,

        [Field("4207", "4207", "4207", "4207", true, false, false, false, 60, 60, 60)]
        FK4207,

        [Field("4208", "4208", "4208", "4208", true, false, false, false, 60, 60, 60)]
        FK4208,

        [Field("4209", "4209", "4209", "4209", true, false, false, false, 60, 60, 60)]
        FK4209,

        [Field("4210", false, false)]
        FK4210,

        [Field("4211", false, false)]
        FK4211,

        [Field("4212", false, false)]
        FK4212,

        [Field("4213", false, false)]
        FK4213,

        [Field("4214", false, false)]
        FK4214,

        [Field("4217", false, false)]
        FK4217,

        [Field("4218", false, false)]
        FK4218,

        [Field("4219", "4219", "4219", "4219", false, false, false, false, 60, 60, 60)]
        FK4219,

        [Field("4220", "4220", "4220", "4220", false, false, false, false, 60, 60, 60)]
        FK4220,

        [Field("4221", false, false)]
        FK4221,

        [Field("4222", false, false)]
        FK4222,

        [Field("4223", false, false)]
        FK4223,

        [Field("4224", false, false)]
        FK4224,

        [Field("4225", false, false)]
        FK4225,

        [Field("4226", false, false)]
        FK4226,

        [Field("4229", false, false)]
        FK4229,

        [Field("4230", false, false)]
        FK4230,

        [Field("4233", false, false)]
        FK4233,

        [Field("4234", false, true)]
        FK4234,

        [Field("4235", false, true)]
        FK4235,

        [Field("4236", false, false)]
        FK4236,

        [Field("4237", false, false)]
        FK4237,

        [Field("4238", false, false)]
        FK4238,

        [Field("4239", false, false)]
        FK4239,

        [Field("4241", "4241", "4241", "4241", false, false, false, false, 9, 9, 9)]
        FK4241,

        [Field("4242", "4242", "4242", "4242", false, false, false, false, 9, 9, 9)]
        FK4242,

        [Field("4243", "4243", "4243", "4243", false, false, false, false, 60, 60, 60)]
        FK4243,

        [Field("4244", false, true)]
        FK4244,

        [Field("4245", false, false)]
        FK4245,

        [Field("4246", false, false)]
        FK4246,

        [Field("4247", false, false)]
        FK4247,

        [Field("4248", "4248", "4248", "4248", false, false, false, false, 9, 9, 9)]
        FK4248,

        [Field("4249", "4249", "4249", "4249", false, false, false, false, 9, 9, 9)]
        FK4249,

        [Field("4250", false, true)]
        FK4250,

        [Field("4251", false, false)]
        FK4251,

        [Field("4252", false, false)]
        FK4252,

        [Field("4253", false, true)]
        FK4253,

        [Field("4254", false, false)]
        FK4254,

        [Field("4255", false, false)]
        FK4255,

        [Field("4256", false, true)]
        FK4256,

        [Field("4257", false, false)]
        FK4257,

        [Field("4261", false, true)]
        FK4261,

        [Field("4262", false, false)]
        FK4262,

        [Field("4263", false, false)]
        FK4263,

        [Field("4264", false, false)]
        FK4264,

        [Field("4265", false, false)]
        FK4265,

        [Field("4266", false, false)]
        FK4266,

        [Field("4267", false, true)]
        FK4267,

        [Field("4268", false, false)]
        FK4268,

        [Field("4269", false, false)]
        FK4269,

        [Field("4270", false, false)]
        FK4270,

        [Field("4271", false, false)]
        FK4271,

        /// <summary>
        /// FK4299 is the last member of its group, at value 244. The code skips from 4271 to 4299,
        /// but the value rises by only one from FK4271 at 243.
        /// </summary>
        [Field("4299", false, false)]
        FK4299,

        #endregion 4200-4299 - Insurance

        #region 4500-4619 - Fees

        /// <summary>
        /// FK4500 has value 245. Every entry in this group uses the short form, and its 49 members
        /// run up to FK4617 at 293.
        /// </summary>
        [Field("4500", false, false)]
        FK4500,

        [Field("4501", false, false)]
        FK4501,

        [Field("4502", false, false)]
        FK4502,

        [Field("4503", false, false)]
        FK4503,

        [Field("4504", false, false)]
        FK4504,

        [Field("4505", false, false)]
        FK4505,

        [Field("4506", false, false)]
        FK4506,

        [Field("4507", false, false)]
        FK4507,

        [Field("4508", false, false)]
        FK4508,

        [Field("4509", false, false)]
        FK4509,

        [Field("4510", false, false)]
        FK4510,

        [Field("4512", false, false)]
        FK4512,

        [Field("4513", false, false)]
        FK4513,

        [Field("4514", false, false)]
        FK4514,

        [Field("4515", false, false)]
        FK4515,

        [Field("4520", false, false)]
        FK4520,

        [Field("4521", true, false)]
        FK4521,

        [Field("4522", false, false)]
        FK4522,

        [Field("4530", true, false)]
        FK4530,

        [Field("4540", true, false)]
        FK4540,

        [Field("4550", true, false)]
        FK4550,

        [Field("4551", true, false)]
        FK4551,

        [Field("4552", false, false)]
        FK4552,

        [Field("4553", true, false)]
        FK4553,

        [Field("4554", false, false)]
        FK4554,

        [Field("4555", true, false)]
        FK4555,

        [Field("4560", false, false)]
        FK4560,

        [Field("4561", false, false)]
        FK4561,

        [Field("4562", false, false)]
        FK4562,

        [Field("4570", false, false)]
        FK4570,

        [Field("4571", false, false)]
        FK4571,

        [Field("4572", true, false)]
        FK4572,

        [Field("4573", false, false)]
        FK4573,

        [Field("4574", false, false)]
        FK4574,

        [Field("4580", false, false)]
        FK4580,

        [Field("4581", false, false)]
        FK4581,

        [Field("4582", false, false)]
        FK4582,

        [Field("4583", true, false)]
        FK4583,

        [Field("4584", false, false)]
        FK4584,

        [Field("4601", false, false)]
        FK4601,

        [Field("4602", false, false)]
        FK4602,

        [Field("4603", false, false)]
        FK4603,

        [Field("4604", false, false)]
        FK4604,

        [Field("4605", false, false)]
        FK4605,

        [Field("4608", false, false)]
        FK4608,

        [Field("4611", false, false)]
        FK4611,

        [Field("4613", false, false)]
        FK4613,

        [Field("4615", true, false)]
        FK4615,

        [Field("4617", true, false)]
        FK4617,

        #endregion 4500-4619 - Fees

        #region 5000-5099 - Treatment

        /// <summary>
        /// FK5000 has value 294. Its group holds 58 members up to FK5099 at 351, with short and
        /// long entries interleaved.
        /// </summary>
        [Field("5000", false, true)]
        FK5000,

        [Field("5001", false, true)]
        FK5001,

        [Field("5002", "5002", "5002", "5002", false, false, false, false, 60, 60, 60)]
        FK5002,

        [Field("5003", true, false)]
        FK5003,

        [Field("5004", false, false)]
        FK5004,

        [Field("5005", false, false)]
        FK5005,

        [Field("5006", false, false)]
        FK5006,

        [Field("5007", false, false)]
        FK5007,

        [Field("5008", "5008", "5008", "5008", false, false, false, false, 3, 3, 3)]
        FK5008,

        [Field("5009", "5009", "5009", "5009", true, false, false, false, 60, 60, 60)]
        FK5009,

        [Field("5010", false, false)]
        FK5010,

        [Field("5011", "5011", "5011", "5011", true, false, false, false, 60, 60, 60)]
        FK5011,

        /// <summary>
        /// FK5012 is a long entry with flags (false, true, false, false) and 10 as each number. It
        /// differs from the (false, true, true, true) pattern of FK0213 and FK5035 only in the last
        /// two flags.
        /// </summary>
        [Field("5012", "5012", "5012", "5012", false, true, false, false, 10, 10, 10)]
        FK5012,

        [Field("5013", false, false)]
        FK5013,

        [Field("5015", "5015", "5015", "5015", true, false, false, false, 60, 60, 60)]
        FK5015,

        [Field("5016", "5016", "5016", "5016", true, false, false, false, 60, 60, 60)]
        FK5016,

        [Field("5017", "5017", "5017", "5017", false, false, false, false, 60, 60, 60)]
        FK5017,

        [Field("5018", false, false)]
        FK5018,

        [Field("5019", "5019", "5019", "5019", false, false, false, false, 60, 60, 60)]
        FK5019,

        [Field("5020", false, true)]
        FK5020,

        [Field("5021", false, false)]
        FK5021,

        [Field("5023", false, false)]
        FK5023,

        [Field("5024", false, false)]
        FK5024,

        [Field("5025", false, false)]
        FK5025,

        [Field("5026", false, false)]
        FK5026,

        [Field("5034", false, false)]
        FK5034,

        /// <summary>
        /// FK5035 has value 320, flags (false, true, true, true) and 8 as each number. This matches
        /// the flag pattern of FK0213, which uses 3 as its numbers.
        /// </summary>
        [Field("5035", "5035", "5035", "5035", false, true, true, true, 8, 8, 8)]
        FK5035,

        [Field("5036", false, false)]
        FK5036,

        [Field("5037", "5037", "5037", "5037", false, false, false, false, 3, 3, 3)]
        FK5037,

        [Field("5038", "5038", "5038", "5038", true, false, false, false, 60, 60, 60)]
        FK5038,

        [Field("5039", "5039", "5039", "5039", false, false, false, false, 3, 3, 3)]
        FK5039,

        [Field("5040", "5040", "5040", "5040", false, false, false, false, 8, 8, 8)]
        FK5040,

        [Field("5041", false, false)]
        FK5041,

        [Field("5042", false, true)]
        FK5042,

        [Field("5043", false, false)]
        FK5043,

        [Field("5044", false, false)]
        FK5044,

        [Field("5050", false, true)]
        FK5050,

        [Field("5051", false, false)]
        FK5051,

        [Field("5052", false, false)]
        FK5052,

        [Field("5060", false, false)]
        FK5060,

        [Field("5061", false, false)]
        FK5061,

        [Field("5062", false, false)]
        FK5062,

        [Field("5063", false, false)]
        FK5063,

        [Field("5065", false, false)]
        FK5065,

        [Field("5070", false, true)]
        FK5070,

        [Field("5071", false, true)]
        FK5071,

        [Field("5072", "5072", "5072", "5072", true, false, false, false, 60, 60, 60)]
        FK5072,

        [Field("5073", "5073", "5073", "5073", true, false, false, false, 60, 60, 60)]
        FK5073,

        [Field("5074", "5074", "5074", "5074", false, false, false, false, 60, 60, 60)]
        FK5074,

        [Field("5075", "5075", "5075", "5075", false, false, false, false, 60, 60, 60)]
        FK5075,

        [Field("5076", false, false)]
        FK5076,

        [Field("5077", "5077", "5077", "5077", false, false, false, false, 20, 20, 20)]
        FK5077,

        [Field("5078", "5078", "5078", "5078", false, false, false, false, 60, 60, 60)]
        FK5078,

        [Field("5079", "5079", "5079", "5079", false, false, false, false, 60, 60, 60)]
        FK5079,

        [Field("5090", false, false)]
        FK5090,

        [Field("5091", false, false)]
        FK5091,

        [Field("5098", false, false)]
        FK5098,

        [Field("5099", false, false)]
        FK5099,
        #endregion 5000-5099 - Treatment

        #region 5100-5109 - Treatment: Patient GP

        /// <summary>
        /// FK5101 has value 352. FK5101 and FK5102 are declared before FK5100, so in this group the
        /// declaration order and the code order disagree.
        /// </summary>
        [Field("5101", false, false)]
        FK5101,

        [Field("5102", false, false)]
        FK5102,

        /// <summary>
        /// FK5100 is 354, above FK5101 at 352. Comparing or sorting by enum value therefore puts
        /// FK5100 after FK5101 and FK5102 even though its code is lower, whereas sorting by the
        /// attribute code gives the opposite order.
        /// </summary>
        [Field("5100", false, false)]
        FK5100,

        #endregion 5100-5109 - Treatment: Patient GP

        #region 6000-6099 - Referrals

        /// <summary>
        /// FK6000 has value 355. The group's six members run to FK6008 at 360.
        /// </summary>
        [Field("6000", false, false)]
        FK6000,

        [Field("6001", false, true)]
        FK6001,

        [Field("6003", false, false)]
        FK6003,

        [Field("6004", false, false)]
        FK6004,

        /// <summary>
        /// FK6006 and FK6008 are the only long entries in this group. Both have the first flag true
        /// and 60 as each number.
        /// </summary>
        [Field("6006", "6006", "6006", "6006", true, false, false, false, 60, 60, 60)]
        FK6006,

        [Field("6008", "6008", "6008", "6008", true, false, false, false, 60, 60, 60)]
        FK6008,

        #endregion 6000-6099 - Referrals

        #region 6200-6299 - Patient History

        /// <summary>
        /// FK6200 has value 361. The group has 36 short entries up to FK6299 at 396.
        /// </summary>
        [Field("6200", false, true)]
        FK6200,

        [Field("6201", false, false)]
        FK6201,

        [Field("6205", false, false)]
        FK6205,

        [Field("6206", false, false)]
        FK6206,

        [Field("6210", false, false)]
        FK6210,

        [Field("6211", false, false)]
        FK6211,

        [Field("6214", false, false)]
        FK6214,

        [Field("6215", true, false)]
        FK6215,

        [Field("6218", false, false)]
        FK6218,

        [Field("6220", true, false)]
        FK6220,

        [Field("6221", true, false)]
        FK6221,

        [Field("6222", true, false)]
        FK6222,

        [Field("6225", true, false)]
        FK6225,

        [Field("6226", true, false)]
        FK6226,

        [Field("6227", true, false)]
        FK6227,

        [Field("6228", true, false)]
        FK6228,

        [Field("6230", true, false)]
        FK6230,

        [Field("6240", true, false)]
        FK6240,

        [Field("6260", true, false)]
        FK6260,

        [Field("6265", true, false)]
        FK6265,

        [Field("6280", true, false)]
        FK6280,

        [Field("6285", false, false)]
        FK6285,

        [Field("6286", true, false)]
        FK6286,

        [Field("6287", false, true)]
        FK6287,

        [Field("6288", false, false)]
        FK6288,

        [Field("6289", false, false)]
        FK6289,

        [Field("6290", false, false)]
        FK6290,

        [Field("6291", true, false)]
        FK6291,

        [Field("6292", false, true)]
        FK6292,

        [Field("6293", false, false)]
        FK6293,

        [Field("6294", false, false)]
        FK6294,

        [Field("6295", true, false)]
        FK6295,

        [Field("6296", true, false)]
        FK6296,

        [Field("6297", true, false)]
        FK6297,

        [Field("6298", true, false)]
        FK6298,

        [Field("6299", true, false)]
        FK6299,

        #endregion 6200-6299 - Patient History

        #region 6300-6399 - Case History

        /// <summary>
        /// FK6300 has value 397. The group has 24 short entries up to FK6331 at 420.
        /// </summary>
        [Field("6300", false, false)]
        FK6300,

        [Field("6301", false, false)]
        FK6301,

        [Field("6302", false, false)]
        FK6302,

        [Field("6303", false, false)]
        FK6303,

        [Field("6304", false, false)]
        FK6304,

        [Field("6305", false, false)]
        FK6305,

        [Field("6306", false, false)]
        FK6306,

        [Field("6307", true, false)]
        FK6307,

        [Field("6310", false, false)]
        FK6310,

        [Field("6311", false, false)]
        FK6311,

        [Field("6312", false, false)]
        FK6312,

        [Field("6313", false, false)]
        FK6313,

        [Field("6314", false, false)]
        FK6314,

        [Field("6315", true, false)]
        FK6315,

        [Field("6316", false, false)]
        FK6316,

        [Field("6317", false, false)]
        FK6317,

        [Field("6319", false, false)]
        FK6319,

        [Field("6320", true, false)]
        FK6320,

        [Field("6324", false, false)]
        FK6324,

        [Field("6325", false, false)]
        FK6325,

        [Field("6326", false, false)]
        FK6326,

        [Field("6327", false, false)]
        FK6327,

        [Field("6330", false, false)]
        FK6330,

        [Field("6331", false, false)]
        FK6331,

        #endregion 6300-6399 - Case History

        #region 6400-6599 - Standard Portal

        /// <summary>
        /// FK6406 has value 421. The group has five short entries up to FK6431 at 425.
        /// </summary>
        [Field("6406", false, false)]
        FK6406,

        [Field("6407", false, false)]
        FK6407,

        [Field("6408", false, false)]
        FK6408,

        [Field("6409", false, false)]
        FK6409,

        [Field("6431", false, false)]
        FK6431,

        #endregion 6400-6599 - Standard Portal

        #region 8000-8999 - Clinical Notes

        /// <summary>
        /// FK8000 has value 426. The group has 38 short entries up to FK8990 at 463, and the code
        /// jump from 8490 to 8990 still moves the value by only one.
        /// </summary>
        [Field("8000", false, false)]
        FK8000,

        [Field("8100", false, false)]
        FK8100,

        [Field("8300", false, false)]
        FK8300,

        [Field("8312", false, false)]
        FK8312,

        [Field("8315", false, false)]
        FK8315,

        [Field("8316", false, false)]
        FK8316,

        [Field("8401", false, false)]
        FK8401,

        [Field("8402", false, false)]
        FK8402,

        [Field("8410", false, false)]
        FK8410,

        [Field("8411", false, false)]
        FK8411,

        [Field("8418", false, false)]
        FK8418,

        [Field("8420", false, false)]
        FK8420,

        [Field("8421", false, false)]
        FK8421,

        [Field("8422", false, false)]
        FK8422,

        [Field("8428", false, false)]
        FK8428,

        [Field("8429", false, false)]
        FK8429,

        [Field("8430", false, false)]
        FK8430,

        [Field("8431", false, false)]
        FK8431,

        [Field("8432", false, false)]
        FK8432,

        [Field("8433", false, false)]
        FK8433,

        [Field("8437", false, false)]
        FK8437,

        [Field("8438", true, false)]
        FK8438,

        [Field("8439", false, false)]
        FK8439,

        [Field("8440", false, false)]
        FK8440,

        [Field("8441", false, false)]
        FK8441,

        [Field("8442", false, false)]
        FK8442,

        [Field("8443", false, false)]
        FK8443,

        [Field("8444", false, false)]
        FK8444,

        [Field("8445", false, false)]
        FK8445,

        [Field("8446", false, false)]
        FK8446,

        [Field("8447", false, false)]
        FK8447,

        [Field("8460", false, false)]
        FK8460,

        [Field("8461", false, false)]
        FK8461,

        [Field("8462", false, false)]
        FK8462,

        [Field("8470", true, false)]
        FK8470,

        [Field("8480", true, false)]
        FK8480,

        [Field("8490", true, false)]
        FK8490,

        [Field("8990", false, false)]
        FK8990,
        #endregion 8000-8999 - Clinical Notes

        #region 9100-9472 - Summary

        /// <summary>
        /// FK9100 has value 464. The group has 25 members up to FK9472 at 488, and only FK9106 and
        /// FK9212 use the long form.
        /// </summary>
        [Field("9100", false, false)]
        FK9100,

        [Field("9102", false, false)]
        FK9102,

        [Field("9103", false, false)]
        FK9103,

        [Field("9105", false, false)]
        FK9105,

        /// <summary>
        /// FK9106 uses the long form without the three trailing numbers, so the Field attribute
        /// accepts an eight-argument call as well as the eleven-argument one. Its integer value is
        /// 468.
        /// </summary>
        [Field("9106", "9106", "9206", "9106", false, false, false, false)]
        FK9106,

        [Field("9115", false, false)]
        FK9115,

        [Field("9116", false, false)]
        FK9116,

        [Field("9117", false, false)]
        FK9117,

        [Field("9118", false, false)]
        FK9118,

        [Field("9132", false, false)]
        FK9132,

        [Field("9202", false, false)]
        FK9202,

        [Field("9203", false, false)]
        FK9203,

        [Field("9204", false, false)]
        FK9204,

        [Field("9206", false, false)]
        FK9206,

        [Field("9210", false, false)]
        FK9210,

        [Field("9211", false, false)]
        FK9211,

        /// <summary>
        /// FK9212 has value 480. It is a long entry with 11 as each number, the same numbers FK3006
        /// uses.
        /// </summary>
        [Field("9212", "9212", "9212", "9212", false, false, false, false, 11, 11, 11)]
        FK9212,

        [Field("9213", false, false)]
        FK9213,

        [Field("9218", false, false)]
        FK9218,

        [Field("9233", false, false)]
        FK9233,

        [Field("9250", false, false)]
        FK9250,

        [Field("9251", false, false)]
        FK9251,

        [Field("9260", false, false)]
        FK9260,

        [Field("9261", false, false)]
        FK9261,

        [Field("9472", false, false)]
        FK9472,

        #endregion 9100-9472 - Summary

        #region 9600-9699 - Charging Online

        /// <summary>
        /// FK9600 has value 489. The last group has three short entries.
        /// </summary>
        [Field("9600", false, false)]
        FK9600,

        [Field("9601", false, false)]
        FK9601,

        /// <summary>
        /// FK9602 closes the enum at value 491, which makes 492 members in all, counting None and
        /// GenericCustom. A member appended after it would take 492 and leave every existing value
        /// unchanged.
        /// </summary>
        [Field("9602", false, false)]
        FK9602,

        #endregion 9600-9699 - Charging Online
    }
}
