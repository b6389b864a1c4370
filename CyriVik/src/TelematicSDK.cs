#pragma warning disable 1591

namespace CyriVik
{
    using System = global::System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Diese Schnittstelle dient der Verwaltung von Fitness-Tagebucheintragegungen eines icomedRecords.
    /// </summary>
    [global::System.Runtime.InteropServices.Guid("3E8F2759-A271-4638-8ACB-BBE1CCD909AF")]
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.TypeLibType(((System.Int16)(4160)))]
    public interface IFitnessManager
    {

        /// <summary>
        /// Erstellt einen neuen Fitness-Plan
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(1)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        FitnessPlan NewFitnessPlan();

        /// <summary>
        /// Erstellt eine neues FitnessExercise
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(2)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        FitnessExercise NewFitnessExercise();

        /// <summary>
        /// Erstellt einen neuen Tagebucheintrag
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(3)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        FitnessDiaryEntry NewFitnessDiaryEntry();

        /// <summary>
        /// Weist einen Fitness-Plan einem icomedRecord zu.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(4)]
        void AssignPlan([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            FitnessPlan plan);

        /// <summary>
        /// Lädt einen Tagebucheintrag hoch (der Tagebucheintrag wird gespeichert, gesendet und komprimiert)
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(5)]
        void UploadDiaryEntry([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            FitnessDiaryEntry diaryEntry);

        /// <summary>
        /// Lädt ein Fitness-Excercise hoch (der Fitness-Exercise wird gespeichert, gesendet und komprimiert)
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(6)]
        void UploadExercise([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            FitnessExercise exercise);

        /// <summary>
        /// Fordert den Fitness-Plan eines icomedRecords an.
        /// </summary>
        /// <returns>nach erfolgreicher Ausführung eine gültige Referenz der zugewiesenen Fitness-Plans</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(7)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        FitnessPlan LoadPlan();

        /// <summary>
        /// Erstellt ein neues Partial-Date
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(8)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        PartialDate NewPartialDate();

        /// <summary>
        /// Sucht im Tagebuch eines icomedRecords nach einem bestimmten Datum. Wird Date leer gelassen, 
        /// werden sämtliche Eintragungen gefunden. Alle übergebenen Date-Teile werden abgefragt.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(9)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        FitnessDiaryEntries FindDiaryEntries([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            PartialDate Date);

        /// <summary>
        /// Fordert eine Fittnes-Excercise von der Webintegration-Schnittstelle basierend auf der Exercise-ID an
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(10)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        FitnessExercise LoadExercise([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            string ExerciseId);
    }

    /// <summary>
    /// Objektdefinition für den Fitness-Plan
    /// </summary>
    [global::System.Runtime.InteropServices.Guid("B5AC180F-9E93-4C54-8CC0-2E556702E6D1")]
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.TypeLibType(((System.Int16)(4160)))]
    public interface IFitnessPlan
    {

        /// <summary>
        /// Weist allen Strings eine leere Zeichenfolge zu, allen Objekten Nothing und setzt atemnde Werte
        /// auf 0 bzw. boole'sche Werte auf false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(11)]
        void Empty();
    }

    /// <summary>
    /// Objektdefinition für die Fitness-Session
    /// </summary>
    [global::System.Runtime.InteropServices.Guid("F8CD0D9D-C65F-4AB9-B77E-3726218F5058")]
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.TypeLibType(((System.Int16)(4160)))]
    public interface IFitnessSession
    {

        /// <summary>
        /// Weist allen Strings eine leere Zeichenfolge zu, allen Objekten Nothing und setzt atemnde Werte
        /// auf 0 bzw. boole'sche Werte auf false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(13)]
        void Empty();
    }

    /// <summary>
    /// Stellt eine Liste von Fitness-Session-Objekten dar.
    /// </summary>
    [global::System.Runtime.InteropServices.Guid("670365D5-4643-44B0-B9B2-D72A1BA0030D")]
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.TypeLibType(((System.Int16)(4160)))]
    [global::System.Reflection.DefaultMember("Item")]
    public interface IFitnessSessions : global::System.Collections.IEnumerable
    {

        /// <summary>
        /// Gibt das Objekt mit dem die angegebene Indexnummer zurück.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(0)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        FitnessSession Item([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            object vtIndex);

        /// <summary>
        /// DispId -4 is the standard COM id for the enumerator member (DISPID_NEWENUM), which is
        /// how foreach reaches the native collection; changing it breaks enumeration. The custom
        /// marshaler wraps the returned IEnumVARIANT as an IEnumerator, so each element arrives as
        /// a plain object and must be cast to FitnessSession. "new" hides the inherited
        /// IEnumerable.GetEnumerator so that this declaration, with its COM attributes, is the one
        /// bound. On a ComImport interface, members are bound by their position in declaration
        /// order, so this method must stay between Item and RemoveAll.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(-4)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Löscht alle enthaltenen Objekte
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(2)]
        bool RemoveAll();

        /// <summary>
        /// Löscht das Objekt mit der angegebenen Indexnummer
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(3)]
        bool Remove([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            object vtIndex);

        /// <summary>
        /// Fügt ein neues FitnessSessionen Objekt am Ende der Liste hinzu.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(4)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        FitnessSession New();

        /// <summary>
        /// Hängt ein Fitness-Sessionen Objekt am Ende der Liste an.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(5)]
        bool Add([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            FitnessSession pIFitnessSession);
    }

    /// <summary>
    /// Objektdefinition für die Fitness-Sets
    /// </summary>
    [global::System.Runtime.InteropServices.Guid("CF1743B9-E0B2-4B3F-B581-ACE81A31E061")]
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.TypeLibType(((System.Int16)(4160)))]
    public interface IFitnessSet
    {

        /// <summary>
        /// Weist allen Strings eine leere Zeichenfolge zu, allen Objekten Nothing und setzt atemnde Werte
        /// auf 0 bzw. boole'sche Werte auf false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(11)]
        void Empty();
    }

    /// <summary>
    /// Stellt eine Liste von Fitness-Set-Objekten dar
    /// </summary>
    [global::System.Runtime.InteropServices.Guid("5803AB1E-2F3D-46F2-A31E-EB64D9B11916")]
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.TypeLibType(((System.Int16)(4160)))]
    [global::System.Reflection.DefaultMember("Item")]
    public interface IFitnessSets : global::System.Collections.IEnumerable
    {

        /// <summary>
        /// Gibt das Objekt mit dem die angegebene Indexnummer zurück.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(0)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        FitnessSet Item([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            object vtIndex);

        /// <summary>
        /// This works like the FitnessSessions enumerator: DispId -4 marks the COM enumerator, and
        /// the marshaler turns IEnumVARIANT into IEnumerator. Elements come back as object and need
        /// a cast to FitnessSet. The declaration order of members on this ComImport interface must
        /// match the native layout, so do not move this method or insert members before it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(-4)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Löscht alle enthaltenen Objekte
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(2)]
        bool RemoveAll();

        /// <summary>
        /// Löscht das Objekt mit der angegebenen Indexnummer
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(3)]
        bool Remove([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            object vtIndex);

        /// <summary>
        /// Fügt ein neues FitnessSets Objekt am Ende der Liste hinzu.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(4)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        FitnessSet New();

        /// <summary>
        /// Hängt ein Fitness-Sets Objekt am Ende der Liste an.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(5)]
        bool Add([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            FitnessSet pIFitnessSet);
    }

    /// <summary>
    /// Objektdefinition für die Fitnes-Einstellungen
    /// </summary>
    [global::System.Runtime.InteropServices.Guid("6098B740-3AF5-4CE4-9159-99D6C5E583B9")]
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.TypeLibType(((System.Int16)(4160)))]
    public interface IFitnessSetting
    {

        /// <summary>
        /// Weist allen Strings eine leere Zeichenfolge zu, allen Objekten Nothing und setzt atemnde Werte
        /// auf 0 bzw. boole'sche Werte auf false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(8)]
        void Empty();
    }

    /// <summary>
    /// Stellt eine Liste von FitnessSetting-Objekten dar
    /// </summary>
    [global::System.Runtime.InteropServices.Guid("0BB192CF-0F93-40FB-9A41-961F4F7D8F82")]
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.TypeLibType(((System.Int16)(4160)))]
    [global::System.Reflection.DefaultMember("Item")]
    public interface IFitnessSettings : global::System.Collections.IEnumerable
    {

        /// <summary>
        /// Gibt das Objekt mit dem die angegebene Indexnummer zurück.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(0)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        FitnessSetting Item([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            object vtIndex);

        /// <summary>
        /// This is the COM enumerator (DispId -4) for FitnessSettings. The
        /// EnumeratorToEnumVariantMarshaler reference names its assembly by full identity, so
        /// renaming the type or changing that string stops the marshaler from loading when
        /// enumeration starts. Elements are returned untyped and must be cast to FitnessSetting.
        /// Keep the member at this position, because ComImport binding follows declaration order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(-4)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Löscht alle enthaltenen Objekte
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(2)]
        bool RemoveAll();

        /// <summary>
        /// Löscht das Objekt mit der angegebenen Indexnummer
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(3)]
        bool Remove([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            object vtIndex);

        /// <summary>
        /// Fügt ein neues FitnessSetting Objekt am Ende der Liste hinzu.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(4)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        FitnessSetting New();

        /// <summary>
        /// Hängt ein FitnessSetting Objekt am Ende der Liste an.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(5)]
        bool Add([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            FitnessSetting pIFitnessSetting);
    }

    /// <summary>
    /// Das GKV-Objekt dient der Verwaltung des Dokumententyps GKV-Station.
    /// </summary>
    [global::System.Runtime.InteropServices.Guid("A8D01F4B-F48E-42A1-A859-28CFC8056CA2")]
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.TypeLibType(((System.Int16)(4160)))]
    public interface IGKV
    {
        [DispId(1)]
        string AbrechnenderKostentraegerKennung { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(2)]
        string AbrechnenderKostentraegerName { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(3)]
        System.DateTime BeginnVersicherungsschutz { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(4)]
        System.DateTime BisDatumderGueltigkeit { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(5)]
        CyriVik.EnumValue DMPKennzeichnung { [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(6)]
        CyriVik.EnumValue Gebuehrenpflichtig { [DispId(6)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(7)]
        string Institutionskennzeichen { [DispId(7)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(7)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(8)]
        bool IsEmpty { [DispId(8)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(9)]
        CyriVik.EnumValue KVBereich { [DispId(9)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(10)]
        CyriVik.EnumValue KostentraegerAbrechnungsbereich { [DispId(10)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(11)]
        string KostentraegerLaendercode { [DispId(11)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(12)]
        string Kostentraegerbezeichnung { [DispId(12)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(13)]
        CyriVik.EnumValue Personengruppe { [DispId(13)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(14)]
        CyriVik.EnumValue Rechtskreis { [DispId(14)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(15)]
        string SKTZusatzangabe { [DispId(15)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(16)]
        CyriVik.EnumValue Stichprobenzuordnung { [DispId(16)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(17)]
        string VKNR { [DispId(17)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(18)]
        string Versichertennummer { [DispId(18)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(19)]
        CyriVik.EnumValue Versichertenstatus { [DispId(19)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(20)]
        CyriVik.EnumValue WohnortPrinzip { [DispId(20)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(21)]
        System.DateTime eGKEinlesedatum { [DispId(21)] [MethodImpl(MethodImplOptions.InternalCall)] get; }


        /// <summary>
        /// Weist allen Strings eine leere Zeichenfolge zu, allen Objekten Nichts und setzt Zahlen auf 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(27)]
        void Empty();
    }

    /// <summary>
    /// Das GrantedAuthorization-Objekt dient dazu,  die Associations- bzw. Verbindungs-
    /// Autorisierunge^n auszutauschen.
    /// </summary>
    [global::System.Runtime.InteropServices.Guid("417FF2C3-1D1D-4424-B0B9-707D3895716E")]
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.TypeLibType(((System.Int16)(4160)))]
    public interface IGrantedAuthorization
    {
        [DispId(1)]
        CyriVik.Authorization Authorization { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(2)]
        CyriVik.User User { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }


        /// <summary>
        /// Weist allen Strings eine leere Zeichenfolge zu, allen Objekten Nothing und setzt aktuell
        /// auf 0 bzw. boole'sche Werte auf false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(4)]
        void Empty();
    }

    /// <summary>
    /// Mit dieser Objektdefinition werden alle autorisierten icomed Records abgefragt.
    /// </summary>
    [global::System.Runtime.InteropServices.Guid("7207E552-A772-426C-9904-02A5BC31EA37")]
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.TypeLibType(((System.Int16)(4160)))]
    [global::System.Reflection.DefaultMember("Item")]
    public interface IGrantedAuthorizations : global::System.Collections.IEnumerable
    {

        /// <summary>
        /// Entsprechender GrantedAuthorization mithilfe eines Index ermitteln
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(0)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        GrantedAuthorization Item([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            object vtIndex);

        /// <summary>
        /// Besides Item, this enumerator is the only way to walk GrantedAuthorizations, because
        /// this interface declares no Remove, New or Add. DispId -4 and the custom marshaler let
        /// foreach iterate the native IEnumVARIANT. Each element is an object that must be cast to
        /// GrantedAuthorization.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(-4)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Mit dieser Objektdefinition werden die Gesundheitsprobleme (HealthProblems) 
    /// verwaltet.
    /// </summary>
    [global::System.Runtime.InteropServices.Guid("A62A8C5E-908C-408D-87BF-D3F3290AD307")]
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.TypeLibType(((System.Int16)(4160)))]
    public interface IHealthProblem
    {

        /// <summary>
        /// Methode zum leeren des Objektes
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(6)]
        void Empty();
    }

    /// <summary>
    /// Mit dieser Objektdefinition werden alle Gesundheitsprobleme (HealthProblems) verwaltet.
    /// </summary>
    [global::System.Runtime.InteropServices.Guid("F3E8472B-0A7A-41D4-A068-4245F6C3799C")]
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.TypeLibType(((System.Int16)(4160)))]
    [global::System.Reflection.DefaultMember("Item")]
    public interface IHealthProblems : global::System.Collections.IEnumerable
    {

        /// <summary>
        /// Entsprechender HealthProblem mithilfe eines Index ermitteln
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(0)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        HealthProblem Item([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            object vtIndex);

        /// <summary>
        /// This is the COM enumerator (DispId -4) for HealthProblems, marshaled from IEnumVARIANT
        /// to IEnumerator. Elements must be cast to HealthProblem. It must stay second, after Item
        /// and before RemoveAll, because the members of a ComImport interface are bound in
        /// declaration order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(-4)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// löscht allen Gesundheitsproblmens aus der Liste.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(2)]
        bool RemoveAll();

        /// <summary>
        /// Löscht ein entsprechenden HealthProblems aus der Liste.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(3)]
        bool Remove([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
            object vtIndex);

        /// <summary>
        /// Erstellt einen neuen HealthProblems.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(4)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        HealthProblem New();

        /// <summary>
        /// Fügen ein entsprechenden HealthProblems zur Liste hinzu.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(5)]
        bool Add([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            HealthProblem pIHealthProblem);
    }

    /// <summary>
    /// Diese Objektdefinition definiert das HealthRecordContract, das zur Kommunikation 
    /// zwischen App- und Integrationsapplkation manuell ausgetauscht wird. 
    /// Um diesen Austausch zu verhindern, kann mit diesem Objekt eine automatische 
    /// Kommunikation innerhalb des Intes-Licht-Tresors erreicht werden. 
    /// Außerdem kann dieses Objekt mehrfachgebraucht (wiederverwendet) werden.
    /// </summary>
    [global::System.Runtime.InteropServices.Guid("0B6B0090-35C6-402C-96A8-2D8F7EBC55FC")]
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.TypeLibType(((System.Int16)(4160)))]
    public interface IHealthRecordContract
    {
        [DispId(1)]
        CyriVik.Document Contract { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(2)]
        string ContractText { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(3)]
        string HealthRecordId { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(4)]
        CyriVik.Document PinLetter { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(5)]
        string PinLetterText { [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }


        /// <summary>
        /// Methode zum leeren der Properties
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(9)]
        void Empty();
    }

    /// <summary>
    /// Diese Objektdefinition dient der Verwaltung vonGesundheitsdokumenten.
    /// </summary>
    [global::System.Runtime.InteropServices.Guid("56F8FB95-90D3-49C2-AB5B-F86587E02504")]
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.TypeLibType(((System.Int16)(4160)))]
    public interface IHealthRecordManager
    {
        [DispId(1)]
        CyriVik.User HealthRecordOwner { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }


        /// <summary>
        /// Methode zum erstellen von Gesundheitsdokumenten vom Typ Document, Prescription, 
        /// Medication Pricing Request oder LabRequest.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(2)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        Entry NewEntry([global::System.Runtime.InteropServices.In]
            dorrezoEntryType eEntryType);

        /// <summary>
        /// Suchen im Intes-Licht-Tresor nach Gesundheitsdokument über die GUID.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(3)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        Entries Find([global::System.Runtime.InteropServices.In]
            dorrezoEntryType eEntryType,
            [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            Criteria pdispCriteria);

        /// <summary>
        /// Speichern als Entry ( nach dem Bearbeiten).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(4)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        Entry SaveAs([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            Entry pdispEntry);

        /// <summary>
        /// Gets the latest Document, Prescription, MedicationPricingRequest, MedicationPricingResponse, 
        /// LabRequest or LabResponse with the given eCorporationEntryId (entry guid) from the corporation context. 
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(5)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        Entry LoadLatest([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            string strEntryId,
            [global::System.Runtime.InteropServices.In]
            dorrezoEntryType eEntryType);

        /// <summary>
        /// authorize fügt einen user-authorization-Record hinzu.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(6)]
        void Authorize([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            User pdispProfessional,
            [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            Authorization pdispAuthorization);

        /// <summary>
        /// Erstellt eine neue Autorisierung des angegebenen Typs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(7)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        Authorization NewAuthorization([global::System.Runtime.InteropServices.In]
            dorrezoAuthorizationType eAuthType);

        /// <summary>
        /// prüft, ob der Benutzer autzorisiiert ist.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(8)]
        bool IsAuthorized([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            Authorization pdispAuthorization);

        /// <summary>
        /// Gibt den Benutzer mit der eweiligen ID zurück.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(9)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        User FindUserById([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            string UserId);

        /// <summary>
        /// Speichert einen Eintrag vom Typ Document, Prescription, MedicationPricingRequest, 
        /// MedicationPricingResponse, LabRequest or LabResponse
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(10)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        Entry Save([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            Entry pdispEntry);

        /// <summary>
        /// löscht einen Eintrag vom Typ Document, Prescription, MedicationPricingRequest, 
        /// MedicationPricingResponse, LabRequest or LabResponse aus dem aktuell 
        /// angemeldeten Benutzerkontext
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(11)]
        void Delete([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            string strEntryId,
            [global::System.Runtime.InteropServices.In]
            dorrezoEntryType eEntryType);

        /// <summary>
        /// Gibt einen leeren Entry aus dem gewünschten Typ zurück. Derzeit einsetzbar für Objekte vom 
        /// Typ GKV, HealthRisk und HealthProblems.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(21)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        SingleEntry NewSingleEntry([global::System.Runtime.InteropServices.In]
            dorrezoSingleEntryType eEntryType);

        /// <summary>
        /// Gibt einen Entry aus dem gewünschten Typ aus dem Branch des angemeldeten Anwenders zurück. 
        /// Gibt Nothing zurück wenn kein Eintrag gefunden wurde. Derzeit einsetzbar für Objekte vom 
        /// Typ GKV, HealthRisk und HealthProblems.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(22)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        SingleEntry LoadLatestSingle([global::System.Runtime.InteropServices.In]
            dorrezoSingleEntryType eEntryType);

        /// <summary>
        /// Speichert einen Entry aus dem gewünschten Typ im Branch des angemeldeten Anwenders. 
        /// Gibt im Fehlerfall Nothing zurück. Derzeit einsetzbar für Objekte vom Typ GKV, HealthRisk und 
        /// HealthProblems.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(23)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        SingleEntry SaveSingle([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            SingleEntry pdispEntry);

        /// <summary>
        /// Widerruft die gesamten Autorisierungsrecht einen Benutzers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(24)]
        bool RevokeAuthorization([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            User pdispUser);

        /// <summary>
        /// Gibt alle autorisierten Records der aktuellen Applikation aus.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(25)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        GrantedAuthorizations GetGrantedAuthorizations();

        /// <summary>
        /// löscht einen Eintrag der nach den Type-Informationen identifiziert wird.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(26)]
        void DeleteSingle([global::System.Runtime.InteropServices.In]
            dorrezoSingleEntryType eEntryType);

        /// <summary>
        /// Sucht die Entries, die mit einem bestimmten Entry verbunden sind.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(27)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        Entries FindLinkedEntries([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            Entry sourceEntry,
            [global::System.Runtime.InteropServices.In]
            dorrezoEntryType eEntryType = default(dorrezoEntryType));

        /// <summary>
        /// Stellt eine Relation zwischen zwei Entries im Intes-Light-Tresor her. 
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(28)]
        void LinkEntries([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            Entry Source,
            [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            Entry target);

        /// <summary>
        /// Löscht die Verbindung zu einem bestimmten Entry in einem oder mehreren anderen Entries.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(29)]
        void UnlinkEntries([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            Entry Source,
            [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            Entry target);
    }

    /// <summary>
    /// Dieses Objekt repräsentiert ein Risiko (HealthRisk) im Intes-Light-Tresor.
    /// </summary>
    [global::System.Runtime.InteropServices.Guid("0B83A399-69D4-402E-B500-0FFC011FB189")]
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.TypeLibType(((System.Int16)(4160)))]
    public interface IHealthRisk : CyriVik.IEntry
    {

        /// <summary>
        /// Methode zum leeren des Objektes
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(7)]
        void Empty();
    }

    /// <summary>
    /// Dieses Objekt dient der Beschreibung des Inhaltsstoffes.
    /// </summary>
    [global::System.Runtime.InteropServices.Guid("75965CBA-53E0-4C82-A5EA-65F444BE6DD8")]
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.TypeLibType(((System.Int16)(4160)))]
    public interface IInhaltsstoff
    {

        /// <summary>
        /// Methode, um alle enthaltenden Objekte zu leeren.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(6)]
        void Empty();
    }

    /// <summary>
    /// Mit dieser Objektdefinition wird eine systemweite ID instanziert, damit die
    /// Anbindung an Dritt-Komponenten verbessert wird.
    /// </summary>
    [global::System.Runtime.InteropServices.Guid("6197B77E-F085-4699-BFCA-E32896127BF2")]
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.TypeLibType(((System.Int16)(4160)))]
    public interface IInstanceIdentifier
    {
        [DispId(1)]
        string IDExtension { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(2)]
        string IDRoot { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }


        /// <summary>
        /// Informationen des instaniierten Objektes werden gelöscht.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(4)]
        void Empty();
    }
}
#pragma warning restore 1591
