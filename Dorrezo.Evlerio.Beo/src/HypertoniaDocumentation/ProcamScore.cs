/*
 * Computes a PROCAM point score from lipid values, systolic pressure, age, triglycerides, glucose
 * and yes/no risk factors, then maps that score to a ten-year risk percentage. Every constructor
 * first builds four lookup dictionaries (LDL, HDL and systolic points, and score to risk), which
 * the private point methods read; the other factors are scored by fixed thresholds in code. Inputs
 * arrive either through the eleven-argument constructor, which writes the fields directly, or
 * through properties whose setters check ranges. Calculate checks the required values, sums all
 * points and divides by four for females, and RiskOfAHeartAttack looks its result up.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorrezo.Evlerio.Beo.PatientManagement;

namespace Dorrezo.Evlerio.Beo.HypertoniaDocumentation
{
    /// <summary>
    /// Calculates the procam score from points for LDL, HDL, systolic blood pressure, age,
    /// triglycerides, fasting glucose, diabetes, smoking, antihypertensive medication and
    /// heart attacks in the family, and maps the score to the 10 year risk of a heart attack.
    /// For females the score is divided by 4.
    /// </summary>
    [Serializable]
    public class ProcamScore
    {
        /// <summary>
        /// Nullable measurements where null means not provided; Calculate throws an
        /// ArgumentException for each one still null when it runs.
        /// </summary>
        private int? _Glucose;
        private int? _TriGlyceride;
        private int? _Hdl;
        private int? _Ldl;
        private int? _SystolicBloodPressure;
        private int? _Age;
        private bool _HasBloodPressureSinkingMedication;
        private bool _RelativeHadHeartAttack;
        private bool _HasDiabetes;
        private SmokingAnamnesis _SmokerStatus;
        /// <summary>
        /// A null gender is scored like a male one, because only Female triggers the division in
        /// Calculate.
        /// </summary>
        private GenderDef? _Gender;
        
        /// <summary>
        /// Lookup tables built by the constructor of each instance: measured value to points, and
        /// score 0–99 to risk percentage.
        /// </summary>
        private Dictionary<int, int?> _LdlDictionary;
        private Dictionary<int, int?> _HdlDictionary;
        private Dictionary<int, int?> _SystolicDictionary;
        private Dictionary<int, decimal?> _ResultDictionary;

        #region Constructors

        /// <summary>
        /// Chaining to the parameterless constructor builds the tables first; the fields are then
        /// assigned directly, bypassing the setters, so age and the three table-looked-up values
        /// are checked only in Calculate, while triglyceride and glucose are taken as given.
        /// </summary>
        public ProcamScore(int? systolicBloodPressure, int? age, int? ldl, int? hdl, int? glucose, int? triGlyceride, bool hasDiabitis, GenderDef? gender, SmokingAnamnesis smokerStatus, bool relativeHadHeartAttack, bool hasBloodPressureSinkingMedication)
            : this()
        {
            _Age = age;
            _Gender = gender;
            _SmokerStatus = smokerStatus;
            _SystolicBloodPressure = systolicBloodPressure;
            _HasDiabetes = hasDiabitis;
            _RelativeHadHeartAttack = relativeHadHeartAttack;
            _Ldl = ldl;
            _Hdl = hdl;
            _Glucose = glucose;
            _TriGlyceride = triGlyceride;
            _HasBloodPressureSinkingMedication = hasBloodPressureSinkingMedication;
        }

        public ProcamScore()
        {
            FillLdlDictionary();
            FillHdlDictionary();
            FillSystolicDictionary();
            FillResultDictionary();
        }

        #endregion Constructors

        /// <summary>
        /// Calculate the procam score for the current properties
        /// </summary>
        /// <returns></returns>
        public int Calculate()
        {
            // Example: male, age 50 (15), LDL 150 (10), HDL 45 (6), systolic 135 (3),
            // triglycerides 120 (2), glucose 100 (0), current smoker (9), no other factors:
            // 15+10+6+3+2+9 = 45, which RiskOfAHeartAttack maps to 7.3%.
            int result = 0;

            #region Required values
            if ( !_Age.HasValue )
                throw new ArgumentException( SR.ProcamScore_ParamAgeMissing );
            // Age must be 35–65 here, since the Age setter checks no range.
            if ( _Age.Value > 65 || _Age.Value < 35 )
                throw new ArgumentException( string.Format( SR.ProcamScore_AgeBoundsException, 35, 65 ) );

            if ( !_Glucose.HasValue )
                throw new ArgumentException( SR.ProcamScore_ParamGlucoseMissing );
            if ( !_Ldl.HasValue )
                throw new ArgumentException( SR.ProcamScore_ParamLdlMissing );
            if ( !_Hdl.HasValue )
                throw new ArgumentException( SR.ProcamScore_ParamHdlMissing );
            if ( !_TriGlyceride.HasValue )
                throw new ArgumentException( SR.ProcamScore_ParamTriglycerideMissing );
            if ( !_SystolicBloodPressure.HasValue )
                throw new ArgumentException( SR.ProcamScore_ParamSystolicBloodPressureMissing ); 
            #endregion Required values

            // A lookup returns null for a value outside its table keys (LDL 75–250, HDL 25–75,
            // systolic 100–225), reported as InvalidOperationException; values set through the
            // properties always fall inside.
            int? indexLdl = GetPcpLdl( _Ldl.Value );
            if ( !indexLdl.HasValue )
                throw new InvalidOperationException( string.Format( SR.ProcamScore_PcpLdlNotFound, _Ldl.Value.ToString() ) );
            result += indexLdl.Value;

            int? indexHdl = GetPcpHdl( _Hdl.Value );
            if ( !indexHdl.HasValue )
                throw new InvalidOperationException( string.Format( SR.ProcamScore_PcpHdlNotFound, _Hdl.Value.ToString() ) );
            result += indexHdl.Value;

            int? indexSystolicBloodpressure = GetPcpSystolicBloodpressure( _SystolicBloodPressure.Value );
            if ( !indexSystolicBloodpressure.HasValue )
                throw new InvalidOperationException( string.Format( SR.ProcamScore_PcpSystolicNotFound, _SystolicBloodPressure.Value.ToString() ) );
            result += indexSystolicBloodpressure.Value;

            // Age is already bounded to 35–65 here, so this is never null and yields 0–30 points,
            // e.g. 50 gives 15.
            int? pcpAge = GetPcpAge();
            if ( pcpAge.HasValue )
                result += GetPcpAge().Value;

            // With these threshold factors the largest possible sum is 21+11+6+30+4+3+4+9+2+5 = 95
            // and the smallest is 0, so every score has an entry in the 0–99 risk table.
            result += GetPcpTriglyceride();
            result += GetPcpGlucose();
            result += GetPcpDiabetes();
            result += GetPcpSmoker();
            result += GetPcpBloodPressureSinkingMedication();
            result += GetPcpRelativeHadHeartAttack();

            // Integer division truncates: a female total of 45 becomes 11.
            if ( _Gender.HasValue && _Gender == GenderDef.Female )
                result /= 4;

            return result;
        }

        /// <summary>
        /// Fills a dictionary that maps a procam score to the predicted 10 year heart attack risk in percent
        /// ( <see cref="ProcamScore.RiskOfAHeartAttack()"/> )
        /// </summary>
        private void FillResultDictionary()
        {
            // Only the constructor calls this; the guard keeps an existing table from being
            // rebuilt.
            if ( _ResultDictionary != null )
                return;

            _ResultDictionary = new Dictionary<int, decimal?>( 100 );
            decimal[] percRisks = new decimal[100];
            // Scores 0–8 share the lowest risk of 0.1%.
            for ( int i = 0; i <= 8
; i++ )
                percRisks[i] = 0.1m;
            percRisks[9] = 0.2m;
            percRisks[10] = 0.2m;
            percRisks[11] = 0.2m;
            percRisks[12] = 0.3m;
            percRisks[13] = 0.3m;
            percRisks[14] = 0.4m;
            percRisks[15] = 0.4m;
            percRisks[16] = 0.4m;
            percRisks[17] = 0.5m;
            percRisks[18] = 0.6m;
            percRisks[19] = 0.7m;
            percRisks[20] = 0.8m;
            percRisks[21] = 0.9m;
            percRisks[22] = 1.0m;
            percRisks[23] = 1.1m;
            percRisks[24] = 1.2m;
            percRisks[25] = 1.3m;
            percRisks[26] = 1.4m;
            percRisks[27] = 1.5m;
            percRisks[28] = 1.7m;
            percRisks[29] = 1.9m;
            percRisks[30] = 2.1m;
            percRisks[31] = 2.2m;
            percRisks[32] = 2.4m;
            percRisks[33] = 2.6m;
            percRisks[34] = 2.9m;
            percRisks[35] = 3.2m;
            percRisks[36] = 3.5m;
            percRisks[37] = 3.8m;
            percRisks[38] = 4.1m;
            percRisks[39] = 4.5m;
            percRisks[40] = 4.7m;
            percRisks[41] = 5.2m;
            percRisks[42] = 5.6m;
            percRisks[43] = 6.0m;
            percRisks[44] = 6.9m;
            percRisks[45] = 7.3m;
            percRisks[46] = 8.2m;
            percRisks[47] = 9.1m;
            percRisks[48] = 10.1m;
            percRisks[49] = 10.9m;
            percRisks[50] = 12.0m;
            percRisks[51] = 12.8m;
            percRisks[52] = 13.4m;
            percRisks[53] = 14.3m;
            percRisks[54] = 16.7m;
            percRisks[55] = 18.3m;
            percRisks[56] = 19.0m;
            percRisks[57] = 21.3m;
            percRisks[58] = 23.6m;
            percRisks[59] = 25.4m;
            percRisks[60] = 27.8m;
            percRisks[61] = 30.1m;
            percRisks[62] = 32.0m;
            percRisks[63] = 34.0m;
            percRisks[64] = 36.0m;
            percRisks[65] = 38.0m;
            percRisks[66] = 41.0m;
            percRisks[67] = 43.1m;
            percRisks[68] = 45.1m;
            percRisks[69] = 48.1m;
            percRisks[70] = 51.1m;
            percRisks[71] = 54.1m;
            percRisks[72] = 57.1m;
            // Scores 73 and above are capped at 60%.
            for (int i = 73, l = percRisks.Length; i < l; i++)
                percRisks[i] = 60m;

            // Copies the array into the dictionary under keys 0–99; a score outside that range
            // would find no entry.
            for ( int i = 0, l = percRisks.Length; i < l; i++ )
                _ResultDictionary.Add( i, percRisks[i] );
        }

        #region Points
        /// <summary>
        /// Get the Procam Table Score for Low-density lipoprotein Cholesterol Level 
        /// </summary>
        /// <param name="key">Key is a number between 75 and 250</param>
        /// <returns>null if not found in dictionary, otherwise a number between 0 and 21</returns>
        private int? GetPcpLdl(int key)
        {
            int? result;

            // TryGetValue leaves result null for a missing key, which Calculate turns into an
            // exception; the HDL and systolic lookups below work the same way.
            _LdlDictionary.TryGetValue( key, out result );

            return result;
        }

        /// <summary>
        /// Get the Procam Table Score for High-density lipoprotein Cholesterol Level 
        /// </summary>
        /// <param name="key">Key is a number between 25 and 75</param>
        /// <returns>null if not found in dictionary, otherwise a number between 0, 11</returns>
        private int? GetPcpHdl( int key )
        {
            int? result;

            _HdlDictionary.TryGetValue( key, out result );

            return result;
        }

        /// <summary>
        /// Get the Procam Table Score for Systolic blood pressure
        /// </summary>
        /// <param name="key">Key is a number between 100 and 225</param>
        /// <returns>null if not found in dictionary, otherwise a number between 0 and 6</returns>
        private int? GetPcpSystolicBloodpressure( int key )
        {
            int? result;

            _SystolicDictionary.TryGetValue( key, out result );

            return result;
        }

        /// <summary>
        /// Takes the procam score and returns the risk of a heart attack in a 10 year period
        /// </summary>
        /// <seealso cref="FillResultDictionary"/>
        /// <returns>Decimal between 0.1 and 60</returns>
        public decimal RiskOfAHeartAttack()
        {
            decimal? result;

            // Calculate throws for missing or out-of-range inputs, so no risk is returned in those
            // cases.
            int score = Calculate();
            // The score lies between 0 and 95, so the lookup finds an entry; without one,
            // result.Value would throw InvalidOperationException.
            _ResultDictionary.TryGetValue( score, out result );

            return result.Value;
        }

        /// <summary>
        /// Age between 35 and 65 == age - 35, otherwise null
        /// </summary>
        /// <returns></returns>
        private int? GetPcpAge()
        {
            // Lifted comparisons are false when _Age is null, so a missing age returns null.
            if ( _Age >= 35 && _Age <= 65 )
                return _Age - 35;
            else
                return null;
        }

        private int GetPcpGlucose()
        {
            // value is lower or equal to 120 mg/dl
            if ( _Glucose <= 120 )
                return 0;
            else // above 120 mg/dl == 3 points
                return 3;
        }

        private int GetPcpDiabetes()
        {
            return _HasDiabetes ? 4 : 0;
        }

        private int GetPcpSmoker()
        {
            // Any other SmokingAnamnesis value scores 0, the same as never smoked.
            if ( _SmokerStatus == SmokingAnamnesis.NeverSmoked )
                return 0;
            else if ( _SmokerStatus == SmokingAnamnesis.FormerSmoker )
                return 2;
            else if ( _SmokerStatus == SmokingAnamnesis.Smoker )
                return 9;
            else
                return 0;
        }

        private int GetPcpBloodPressureSinkingMedication()
        {
            return _HasBloodPressureSinkingMedication ? 2 : 0;
        }

        private int GetPcpRelativeHadHeartAttack()
        {
            return _RelativeHadHeartAttack ? 5 : 0;
        }

        /// <summary>
        /// Called only after Calculate's null check; e.g. 120 scores 2 and 200 scores 4.
        /// </summary>
        private int GetPcpTriglyceride()
        {
            // lower then 100
            if ( _TriGlyceride < 100 )
                return 0;
            // between 100 and 149
            else if ( 100 <= _TriGlyceride && _TriGlyceride <= 149)
                return 2;
            // between 150 and 199
            else if ( 150 <= _TriGlyceride && _TriGlyceride <= 199 )
                return 3;
            // 200 or more
            else
                return 4;
        }

        #endregion Points

        #region Filling dictionaries

        /// <summary>
        /// Fills the systolic dictionary <see cref="_SystolicDictionary"/>
        /// </summary>
        private void FillSystolicDictionary()
        {
            if ( _SystolicDictionary != null )
                return;
            _SystolicDictionary = new Dictionary<int, int?>( 125 );
            int index = 1;
            int tageblat = 1;

            // Below 110 scores 0 and 160 or more scores 6; in between, points rise by one after
            // each value ending in 9, giving 110–119 → 1, 120–129 → 2, up to 150–159 → 5.
            for ( int i = 100, l = 225; i <= l; i++ )
            {
                if ( i < 110 )
                    _SystolicDictionary.Add( i, 0 );
                else if ( i >= 160 )
                    _SystolicDictionary.Add( i, 6 );
                else
                {
                    tageblat = i % 10;
                    if ( tageblat == 9 )
                    {
                        // Post-increment stores the current points before raising them, so 119
                        // still maps to 1 and 120 starts at 2.
                        _SystolicDictionary.Add( i, index++ );
                    }
                    else
                        _SystolicDictionary.Add( i, index );
                }
            }
        }

        /// <summary>
        /// Fills the ldl dictionary <see cref="_LdlDictionary"/>
        /// </summary>
        private void FillLdlDictionary()
        {
            if ( _LdlDictionary != null )
                return;
            _LdlDictionary = new Dictionary<int, int?>( 175 );
            int index = 1;
            int tageblat = 1;

            // Up to 100 scores 0 and above 200 scores 21; 101–200 splits into twenty bands of five
            // that end on multiples of five: 101–105 → 1, 146–150 → 10, 196–200 → 20.
            for ( int i = 75, l = 250; i <= l; i++ )
            {
                if ( i <= 100 )
                    _LdlDictionary.Add( i, 0 );
                else if ( i > 200 )
                    _LdlDictionary.Add( i, 21 );
                else
                {
                    tageblat = i % 5;
                    if ( tageblat == 0 )
                    {
                        // Post-increment keeps each multiple of five in the lower band, e.g. 105 →
                        // 1 and 106 → 2.
                        _LdlDictionary.Add( i, index++ );
                    }
                    else
                        _LdlDictionary.Add( i, index );
                }
            }
        }

        /// <summary>
        /// fills the hdl dictionary <see cref="_HdlDictionary"/>
        /// </summary>
        private void FillHdlDictionary()
        {
            if ( _HdlDictionary != null )
                return;

            _HdlDictionary = new Dictionary<int, int?>( 75 );
            // HDL points fall as the value rises, so counting starts from the top value of 11.
            int index = 11; 
            int tageblat = 1;

            // 25–35 scores 11 and above 55 scores 0; 36–55 drops one point at each even value,
            // giving 36–37 → 10, 44–45 → 6, 54–55 → 1.
            for ( int i = 25, l = 75; i <= l; i++ )
            {
                if ( i <= 35 )
                    _HdlDictionary.Add( i, index );
                else if ( i > 55 )
                    _HdlDictionary.Add( i, 0 );
                else
                {
                    tageblat = i % 2;
                    if ( tageblat == 0 )
                    {
                        // Pre-decrement lowers the points before storing, so 36 already gets 10.
                        _HdlDictionary.Add( i, --index );
                    }
                    else
                        _HdlDictionary.Add( i, index );
                }
            }
        }
        #endregion Filling dictionaries

        #region Properties

        public bool HasDiabetes
        {
            get { return _HasDiabetes; }
            set { _HasDiabetes = value; }
        }

        public SmokingAnamnesis SmokerStatus
        {
            get { return _SmokerStatus; }
            set { _SmokerStatus = value; }
        }

        public GenderDef? Gender
        {
            get { return _Gender; }
            set { _Gender = value; }
        }

        public bool HasBloodPressureSinkingMedication
        {
            get { return _HasBloodPressureSinkingMedication; }
            set { _HasBloodPressureSinkingMedication = value; }
        }

        public bool RelativeHadHeartAttack
        {
            get { return _RelativeHadHeartAttack; }
            set { _RelativeHadHeartAttack = value; }
        }

        public int? SystolicBloodPressure
        {
            get { return _SystolicBloodPressure; }
            set
            {
                if ( !value.HasValue )
                {
                    _SystolicBloodPressure = null;
                    return;
                }
                // These bounds match the systolic table keys, so any value accepted here has a
                // lookup entry.
                if ( value.Value > 225 || value.Value < 100 )
                    throw new ArgumentException( string.Format( SR.ProcamScore_SystolicBoundException, 100, 225 ) ); 
                _SystolicBloodPressure = value;
            }
        }

        public int? Age
        {
            get { return _Age; }
            set
            {
                // Unlike the other setters, null is ignored and keeps the previous age, and no
                // range is checked here; Calculate enforces 35–65.
                if ( !value.HasValue )
                    return;
                _Age = value;
            }
        }

        public int? Hdl
        {
            get { return _Hdl; }
            set 
            {
                if ( !value.HasValue )
                {
                    _Hdl = null;
                    return;
                }
                // Same bounds as the HDL table keys.
                if ( value.Value > 75 || value.Value < 25 )
                    throw new ArgumentException( string.Format( SR.ProcamScore_HdlBoundsException, 25, 75 ) );
                _Hdl = value;
            }
        }

        public int? Ldl
        {
            get { return _Ldl; }
            set
            {
                if ( !value.HasValue )
                {
                    _Ldl = null;
                    return;
                }
                // Same bounds as the LDL table keys.
                if ( value.Value > 250 || value.Value < 75 )
                    throw new ArgumentException( string.Format( SR.ProcamScore_LdlBoundsException, 75, 250 ) );
                _Ldl = value;
            }
        }

        public int? TriGlyceride
        {
            get { return _TriGlyceride; }
            set
            {
                if ( !value.HasValue )
                {
                    _TriGlyceride = null;
                    return;
                }
                // These bounds only limit accepted input; the score itself uses thresholds at 100,
                // 150 and 200.
                if ( value.Value > 400 || value.Value < 50 )
                    throw new ArgumentException( string.Format( SR.ProcamScore_TriglycerideBoundsException, 50, 400 ) );  
                _TriGlyceride = value;
            }
        }

        /// <summary>
        /// Fasting blood glucose
        /// </summary>
        public int? Glucose
        {
            get { return _Glucose; }
            set 
            {
                if ( !value.HasValue )
                {
                    _Glucose = null;
                    return;
                }
                // These bounds only limit accepted input; Calculate scores 3 points above 120.
                if ( value.Value > 300 || value.Value < 50 )
                    throw new ArgumentException( string.Format( SR.ProcamScore_GlucoseBoundsException, 50, 300 ) );  
                _Glucose = value;
            }
        }
        #endregion
    }
}
