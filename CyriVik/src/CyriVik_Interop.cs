/*
 * Declares managed wrappers for COM coclasses covering fitness plans, sessions, sets, settings,
 * diary entries, health problems, authorizations and record contracts. Every class is marked
 * ComImport with a CLSID, and every member is extern with InternalCall, so none has a managed
 * body. The runtime's COM interop layer forwards each call to the underlying COM object and
 * converts arguments and results as the MarshalAs attributes direct. The classes take two shapes:
 * single objects with Empty and sometimes properties, and collections with Item and GetEnumerator,
 * some also with RemoveAll, Remove, New and Add. FitnessManagerClass creates plans, exercises,
 * diary entries and partial dates, and takes them back for assignment, upload, loading and search.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace CyriVik
{

    /// <summary>
    /// Writing new ExecutionStepClass() asks COM to create an instance of the class registered
    /// under the Guid below. If that CLSID is not registered, construction throws a COMException
    /// instead of returning an object. ClassInterfaceType.None means no extra class interface is
    /// produced, so the object is reached only through the interfaces listed after the colon.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("A75C1F0F-0D97-495A-837D-B6E226235D02")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class ExecutionStepClass : IExecutionStep, ExecutionStep
    {
        /// <summary>
        /// Empty has dispatch identifier 11 in this class, while the other classes here give their
        /// own Empty different numbers. Each DispId must match the identifier the COM type exposes
        /// for that member, so it cannot be copied from one class to another unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispId(11)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Empty();
    }

    /// <summary>
    /// This is a collection coclass. DefaultMember("Item") marks Item as the default member for
    /// reflection and Visual Basic style late binding. Item is a method, not a C# indexer, so C#
    /// code must call Item(...) explicitly. Implementing System.Collections.IEnumerable is what
    /// lets foreach walk the collection through GetEnumerator.
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.Guid("4B775554-B7BC-4E4D-B86A-78CC5F13A3D1")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class ExecutionStepsClass : IExecutionSteps, ExecutionSteps, System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId 0 is the standard identifier for a default member. vtIndex is marshaled as a
        /// VARIANT (UnmanagedType.Struct), so an int 2 arrives as VT_I4 and a string as VT_BSTR.
        /// Which variant types are accepted, and whether counting starts at 0 or 1, is decided by
        /// the COM object. The result comes back as an interface pointer typed as ExecutionStep.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ExecutionStep Item([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);

        /// <summary>
        /// DispId -4 is the standard new-enumerator identifier. The COM object returns an
        /// IEnumVARIANT, and EnumeratorToEnumVariantMarshaler from the CustomMarshalers assembly
        /// wraps it as a .NET IEnumerator. Each Current arrives as object, so foreach
        /// (ExecutionStep s in steps) inserts a cast that throws InvalidCastException if an element
        /// has another type.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// This is a single-object coclass that, besides Empty, exposes one read-only and two
    /// read/write properties. It is created through its CLSID exactly like ExecutionStepClass.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("EEEBCF7B-6051-4B58-A3BE-1C52B7FBF7D8")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class FamilyHistoryClass : IFamilyHistory, FamilyHistory
    {
        /// <summary>
        /// Empty uses dispatch identifier 7 here, one past the highest property identifier in this
        /// class.
        /// </summary>
        [System.Runtime.InteropServices.DispId(7)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Empty();

        /// <summary>
        /// ChangeHistory has only a getter, so assigning to it does not compile. The getter returns
        /// an interface pointer that the interop layer wraps as CyriVik.ChangeHistory.
        /// </summary>
        [DispId(1)]
        public virtual extern CyriVik.ChangeHistory ChangeHistory { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// EntryId is read/write, and its string crosses as a BSTR in both directions. A null
        /// string is passed as a null BSTR, and whether the COM object accepts that is its own
        /// decision.
        /// </summary>
        [DispId(2)]
        public virtual extern string EntryId { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// The property and both of its accessors carry DispId 3, so get and set share one dispatch
        /// identifier, as COM property get/put pairs do.
        /// </summary>
        [DispId(3)]
        public virtual extern string VersionId { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
    }

    /// <summary>
    /// This single-object coclass declares only Empty. Its instances are typically handled through
    /// FitnessAttributesClass via Item, New and Add.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.Guid("5DE427C3-69BC-4DD6-A327-3B335B3A34E6")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class FitnessAttributeClass : IFitnessAttribute, FitnessAttribute
    {
        /// <summary>
        /// Empty has dispatch identifier 7 in this class. It is a void method, so a failing HRESULT
        /// surfaces only as a COMException thrown by the interop layer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(7)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Empty();
    }

    /// <summary>
    /// This is an editable collection. Besides lookup and enumeration, it declares RemoveAll,
    /// Remove, New and Add with dispatch identifiers 2 to 5, a pattern repeated by the sessions,
    /// sets, settings and health problems collections below.
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.Guid("1216E92D-DBC3-46AB-895E-F281E4CEC59F")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class FitnessAttributesClass : IFitnessAttributes, FitnessAttributes, System.Collections.IEnumerable
    {
        /// <summary>
        /// Item takes the same VARIANT index form as the other collections and returns the element
        /// as a FitnessAttribute interface. An index the COM object rejects comes back as a
        /// COMException.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern FitnessAttribute Item([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);

        /// <summary>
        /// foreach over FitnessAttributesClass comes through here. Casting each element to
        /// FitnessAttribute is done by the compiler-inserted cast, not by the marshaler.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// RemoveAll returns a bool with no MarshalAs, so the interop default bool conversion for
        /// COM calls applies. What true or false means is defined by the COM object, so callers
        /// that need to know whether anything was removed must check this result.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool RemoveAll();

        /// <summary>
        /// Remove takes its key as a VARIANT in the same way Item does; for example, Remove(1)
        /// sends VT_I4 1. The bool result reports the outcome as the COM object defines it, and a
        /// failing HRESULT throws instead.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Remove([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);

        /// <summary>
        /// New returns a fresh FitnessAttribute created by the collection's COM object. Whether
        /// that object already belongs to the collection or still has to be passed to Add is
        /// decided on the COM side.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern FitnessAttribute New();

        /// <summary>
        /// Add takes an interface pointer typed as FitnessAttribute, so only objects implementing
        /// that interface compile as arguments. A null reference is passed as a null interface
        /// pointer, and the bool result is the COM object's own verdict.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Add([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] FitnessAttribute pIFitnessAttribute);
    }

    /// <summary>
    /// This collection is read-only: it declares only Item and GetEnumerator, with no add or remove
    /// members. FitnessManagerClass.FindDiaryEntries returns a value of its FitnessDiaryEntries
    /// interface.
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.Guid("0E3A0A0C-9B1A-4111-BE2B-477D0B425390")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class FitnessDiaryEntriesClass : IFitnessDiaryEntries, FitnessDiaryEntries, System.Collections.IEnumerable
    {
        /// <summary>
        /// Item returns one FitnessDiaryEntry for a VARIANT index, for example Item(0) sent as
        /// VT_I4. The accepted index range belongs to the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern FitnessDiaryEntry Item([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);

        /// <summary>
        /// This is the enumeration path used by foreach over search results from FindDiaryEntries.
        /// Each element is handed back as object and must be cast to FitnessDiaryEntry.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// A diary entry can come from FitnessManagerClass.NewFitnessDiaryEntry, from
    /// FitnessDiaryEntriesClass, or from new through its CLSID. UploadDiaryEntry takes it back.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("B5464935-0EDA-4A47-957C-6B709097E719")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class FitnessDiaryEntryClass : IFitnessDiaryEntry, FitnessDiaryEntry
    {
        /// <summary>
        /// Empty has dispatch identifier 6 in this class.
        /// </summary>
        [System.Runtime.InteropServices.DispId(6)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Empty();
    }

    /// <summary>
    /// Exercises come from FitnessManagerClass.NewFitnessExercise or LoadExercise, or from new, and
    /// go back through UploadExercise.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.Guid("280F8DDE-2E6C-45DE-8875-FE6AFE7A21A0")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class FitnessExerciseClass : IFitnessExercise, FitnessExercise
    {
        /// <summary>
        /// Empty has dispatch identifier 17 here, a higher number than the other Empty methods in
        /// this file.
        /// </summary>
        [System.Runtime.InteropServices.DispId(17)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Empty();
    }

    /// <summary>
    /// FitnessManagerClass is the entry point that ties the other classes together. New* methods
    /// build plans, exercises, diary entries and partial dates; AssignPlan, UploadDiaryEntry and
    /// UploadExercise hand objects back; LoadPlan, LoadExercise and FindDiaryEntries read them. Its
    /// dispatch identifiers run from 1 to 10 in declaration order.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("3C51BACF-1E42-410A-B793-3D9237E84610")]
    public class FitnessManagerClass : IFitnessManager, FitnessManager
    {
        /// <summary>
        /// NewFitnessPlan returns a FitnessPlan interface produced by the manager's COM object. It
        /// is the matching source for the plan passed to AssignPlan.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern FitnessPlan NewFitnessPlan();

        /// <summary>
        /// NewFitnessExercise returns an exercise built by the manager. That exercise can later be
        /// passed to UploadExercise.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern FitnessExercise NewFitnessExercise();

        /// <summary>
        /// NewFitnessDiaryEntry returns an entry of the same type that UploadDiaryEntry accepts.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern FitnessDiaryEntry NewFitnessDiaryEntry();

        /// <summary>
        /// AssignPlan is marked [In] and passes an interface pointer to the plan. Because it
        /// returns void, rejection by the COM object reaches managed code only as a COMException
        /// converted from the failing HRESULT.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void AssignPlan([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] FitnessPlan plan);

        /// <summary>
        /// UploadDiaryEntry takes a FitnessDiaryEntry interface, for example one returned by
        /// NewFitnessDiaryEntry. It returns nothing, so failure shows up only as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void UploadDiaryEntry([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] FitnessDiaryEntry diaryEntry);

        /// <summary>
        /// UploadExercise accepts any FitnessExercise, whether created by NewFitnessExercise or
        /// obtained from LoadExercise.
        /// </summary>
        [System.Runtime.InteropServices.DispId(6)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void UploadExercise([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] FitnessExercise exercise);

        /// <summary>
        /// LoadPlan takes no argument and returns a FitnessPlan interface. Which plan it returns is
        /// decided by the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(7)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern FitnessPlan LoadPlan();

        /// <summary>
        /// NewPartialDate is the only member in this file that returns a PartialDate.
        /// FindDiaryEntries requires one, so a diary search starts by calling this method.
        /// </summary>
        [System.Runtime.InteropServices.DispId(8)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern PartialDate NewPartialDate();

        /// <summary>
        /// FindDiaryEntries takes a PartialDate, typically from NewPartialDate, and returns a
        /// read-only FitnessDiaryEntries collection. The results can be read with Item or foreach.
        /// </summary>
        [System.Runtime.InteropServices.DispId(9)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern FitnessDiaryEntries FindDiaryEntries([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] PartialDate Date);

        /// <summary>
        /// LoadExercise sends the exercise id as a BSTR and returns the exercise as a
        /// FitnessExercise interface. A null id is passed as a null BSTR, and an id the COM object
        /// cannot resolve is handled as that object chooses.
        /// </summary>
        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern FitnessExercise LoadExercise([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ExerciseId);
    }

    /// <summary>
    /// Plans come from NewFitnessPlan, LoadPlan or new, and are passed to AssignPlan.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("ABD49C31-2AF2-4E1A-BB11-365ED2EBC90A")]
    public class FitnessPlanClass : IFitnessPlan, FitnessPlan
    {
        /// <summary>
        /// Empty has dispatch identifier 11 in this class, the same number ExecutionStepClass and
        /// FitnessSetClass use for theirs.
        /// </summary>
        [System.Runtime.InteropServices.DispId(11)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Empty();
    }

    /// <summary>
    /// This single-object coclass is the element type of FitnessSessionsClass.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.Guid("9692D8E4-EF4F-4816-A04F-E6D29A481CAE")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class FitnessSessionClass : IFitnessSession, FitnessSession
    {
        /// <summary>
        /// Empty has dispatch identifier 13 here.
        /// </summary>
        [System.Runtime.InteropServices.DispId(13)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Empty();
    }

    /// <summary>
    /// FitnessSessionsClass is an editable collection of FitnessSession objects. It has the same
    /// six members, with the same dispatch identifiers, as FitnessAttributesClass.
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.Guid("ED3F7828-2BFB-4144-BC25-11AFC020CDB7")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class FitnessSessionsClass : IFitnessSessions, FitnessSessions, System.Collections.IEnumerable
    {
        /// <summary>
        /// Item looks up a session by a VARIANT key, such as an int sent as VT_I4 or a string sent
        /// as VT_BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern FitnessSession Item([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);

        /// <summary>
        /// foreach over sessions uses this enumerator, and each element needs a cast to
        /// FitnessSession.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// RemoveAll returns a bool whose meaning the COM object defines. Failures other than that
        /// result arrive as exceptions.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool RemoveAll();

        /// <summary>
        /// Remove takes the same kind of VARIANT key that Item accepts.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Remove([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);

        /// <summary>
        /// New returns a FitnessSession from the collection's COM object. Whether Add must still be
        /// called for it is decided on the COM side.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern FitnessSession New();

        /// <summary>
        /// Add takes a FitnessSession interface pointer and returns the COM object's bool result.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Add([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] FitnessSession pIFitnessSession);
    }

    /// <summary>
    /// This single-object coclass is the element type of FitnessSetsClass.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("8D15AB0D-8BB7-4D65-B618-E2333D229A17")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class FitnessSetClass : IFitnessSet, FitnessSet
    {
        /// <summary>
        /// Empty has dispatch identifier 11 in this class.
        /// </summary>
        [System.Runtime.InteropServices.DispId(11)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Empty();
    }

    /// <summary>
    /// FitnessSetsClass is an editable collection of FitnessSet objects with the usual Item,
    /// enumerator, RemoveAll, Remove, New and Add members.
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("F7F63C60-1BF9-4269-BB22-DD74B3040F37")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class FitnessSetsClass : IFitnessSets, FitnessSets, System.Collections.IEnumerable
    {
        /// <summary>
        /// Item returns one FitnessSet for a VARIANT index; an index the COM object rejects
        /// produces a COMException.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern FitnessSet Item([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);

        /// <summary>
        /// This enumerator feeds foreach, and each element arrives as object to be cast to
        /// FitnessSet.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// RemoveAll returns the COM object's bool result for clearing the collection.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool RemoveAll();

        /// <summary>
        /// Remove uses a VARIANT key in the same form as Item.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Remove([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);

        /// <summary>
        /// New creates a FitnessSet through the collection's COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern FitnessSet New();

        /// <summary>
        /// Add passes a FitnessSet interface pointer; null is sent as a null pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Add([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] FitnessSet pIFitnessSet);
    }

    /// <summary>
    /// This single-object coclass is the element type of FitnessSettingsClass.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("3A634EFB-5EC0-452C-A389-592BF0C3E947")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class FitnessSettingClass : IFitnessSetting, FitnessSetting
    {
        /// <summary>
        /// Empty has dispatch identifier 8 here.
        /// </summary>
        [System.Runtime.InteropServices.DispId(8)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Empty();
    }

    /// <summary>
    /// FitnessSettingsClass is an editable collection of FitnessSetting objects, with members
    /// numbered the same way as the other editable collections.
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.Guid("50D156E1-73E1-4411-90E5-6E4D6E2866E9")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class FitnessSettingsClass : IFitnessSettings, FitnessSettings, System.Collections.IEnumerable
    {
        /// <summary>
        /// Item returns a FitnessSetting for a VARIANT index or key.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern FitnessSetting Item([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);

        /// <summary>
        /// This is the foreach path; cast each element to FitnessSetting.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// RemoveAll returns a bool defined by the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool RemoveAll();

        /// <summary>
        /// Remove takes the same VARIANT key form as Item.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Remove([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);

        /// <summary>
        /// New returns a FitnessSetting made by the collection's COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern FitnessSetting New();

        /// <summary>
        /// Add takes a FitnessSetting interface pointer and returns the COM object's bool verdict.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Add([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] FitnessSetting pIFitnessSetting);
    }

    /// <summary>
    /// GKVClass is a single-object coclass with Empty and twenty-one properties under dispatch
    /// identifiers 1 to 21. Only AbrechnenderKostentraegerKennung and Institutionskennzeichen have
    /// setters; every other property is read-only, so assigning to those does not compile.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("F3893F90-16E7-4E71-8807-AA33D3245036")]
    public class GKVClass : IGKV, GKV
    {
        /// <summary>
        /// Empty has dispatch identifier 27 here, placed after the property identifiers 1 to 21.
        /// </summary>
        [System.Runtime.InteropServices.DispId(27)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Empty();

        /// <summary>
        /// This is one of only two writable properties in the class. Its string crosses as a BSTR
        /// on both get and set.
        /// </summary>
        [DispId(1)]
        public virtual extern string AbrechnenderKostentraegerKennung { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// This property is read-only and its string is returned as a BSTR. Its writable neighbour
        /// above has a separate dispatch identifier.
        /// </summary>
        [DispId(2)]
        public virtual extern string AbrechnenderKostentraegerName { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// A System.DateTime with no MarshalAs is converted from the COM DATE type by default.
        /// DateTime cannot be null, so any "no value" case can only appear as some date chosen by
        /// the COM object.
        /// </summary>
        [DispId(3)]
        public virtual extern System.DateTime BeginnVersicherungsschutz { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// This read-only DateTime uses the same default DATE conversion as
        /// BeginnVersicherungsschutz.
        /// </summary>
        [DispId(4)]
        public virtual extern System.DateTime BisDatumderGueltigkeit { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// The value is returned as a CyriVik.EnumValue interface rather than a .NET enum, so
        /// reading it requires the members of EnumValue.
        /// </summary>
        [DispId(5)]
        public virtual extern CyriVik.EnumValue DMPKennzeichnung { [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// This property is another read-only EnumValue interface.
        /// </summary>
        [DispId(6)]
        public virtual extern CyriVik.EnumValue Gebuehrenpflichtig { [DispId(6)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// This is the second writable string property; both accessors use BSTR and share DispId 7.
        /// </summary>
        [DispId(7)]
        public virtual extern string Institutionskennzeichen { [DispId(7)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(7)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// IsEmpty is a read-only bool computed by the COM object. It is a separate member from the
        /// Empty method with DispId 27.
        /// </summary>
        [DispId(8)]
        public virtual extern bool IsEmpty { [DispId(8)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// This property is a read-only EnumValue interface.
        /// </summary>
        [DispId(9)]
        public virtual extern CyriVik.EnumValue KVBereich { [DispId(9)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// This property is a read-only EnumValue interface.
        /// </summary>
        [DispId(10)]
        public virtual extern CyriVik.EnumValue KostentraegerAbrechnungsbereich { [DispId(10)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// This read-only string is returned as a BSTR.
        /// </summary>
        [DispId(11)]
        public virtual extern string KostentraegerLaendercode { [DispId(11)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// This read-only string is returned as a BSTR.
        /// </summary>
        [DispId(12)]
        public virtual extern string Kostentraegerbezeichnung { [DispId(12)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// This property is a read-only EnumValue interface.
        /// </summary>
        [DispId(13)]
        public virtual extern CyriVik.EnumValue Personengruppe { [DispId(13)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// This property is a read-only EnumValue interface.
        /// </summary>
        [DispId(14)]
        public virtual extern CyriVik.EnumValue Rechtskreis { [DispId(14)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// This read-only string is returned as a BSTR.
        /// </summary>
        [DispId(15)]
        public virtual extern string SKTZusatzangabe { [DispId(15)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// This property is a read-only EnumValue interface.
        /// </summary>
        [DispId(16)]
        public virtual extern CyriVik.EnumValue Stichprobenzuordnung { [DispId(16)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// This read-only string is returned as a BSTR.
        /// </summary>
        [DispId(17)]
        public virtual extern string VKNR { [DispId(17)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// This read-only string is returned as a BSTR.
        /// </summary>
        [DispId(18)]
        public virtual extern string Versichertennummer { [DispId(18)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// This property is a read-only EnumValue interface.
        /// </summary>
        [DispId(19)]
        public virtual extern CyriVik.EnumValue Versichertenstatus { [DispId(19)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// This property is a read-only EnumValue interface.
        /// </summary>
        [DispId(20)]
        public virtual extern CyriVik.EnumValue WohnortPrinzip { [DispId(20)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// This third read-only DateTime uses the default COM DATE conversion, like the other two
        /// dates in this class.
        /// </summary>
        [DispId(21)]
        public virtual extern System.DateTime eGKEinlesedatum { [DispId(21)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// GrantedAuthorizationClass links one Authorization to one User through two read-only
    /// properties. It is the element type of GrantedAuthorizationsClass.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.Guid("3F360B9B-6813-410C-96F0-A8B8C9810427")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class GrantedAuthorizationClass : IGrantedAuthorization, GrantedAuthorization
    {
        /// <summary>
        /// Empty has dispatch identifier 4 here, after the two properties.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Empty();

        /// <summary>
        /// The getter wraps the returned interface pointer as CyriVik.Authorization. There is no
        /// setter.
        /// </summary>
        [DispId(1)]
        public virtual extern CyriVik.Authorization Authorization { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// The getter wraps the returned interface pointer as CyriVik.User. There is no setter.
        /// </summary>
        [DispId(2)]
        public virtual extern CyriVik.User User { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// This collection is read-only: it declares only Item and GetEnumerator, so grants are not
    /// added or removed through it.
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.Guid("CB4C2329-E617-4C96-8AA1-44BAC09E5FE7")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class GrantedAuthorizationsClass : IGrantedAuthorizations, GrantedAuthorizations, System.Collections.IEnumerable
    {
        /// <summary>
        /// Item returns one GrantedAuthorization for a VARIANT index.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern GrantedAuthorization Item([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);

        /// <summary>
        /// This is the foreach path; each element must be cast to GrantedAuthorization.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// This single-object coclass is the element type of HealthProblemsClass.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("A29A583C-B590-46AF-BD07-82A6ED016641")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class HealthProblemClass : IHealthProblem, HealthProblem
    {
        /// <summary>
        /// Empty has dispatch identifier 6 in this class.
        /// </summary>
        [System.Runtime.InteropServices.DispId(6)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Empty();
    }

    /// <summary>
    /// HealthProblemsClass is an editable collection of HealthProblem objects with Item,
    /// enumerator, RemoveAll, Remove, New and Add.
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.Guid("3069775A-AAF4-4069-8D75-F1EC6BC53217")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class HealthProblemsClass : IHealthProblems, HealthProblems, System.Collections.IEnumerable
    {
        /// <summary>
        /// Item returns a HealthProblem for a VARIANT index or key.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern HealthProblem Item([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);

        /// <summary>
        /// This enumerator feeds foreach, and each element is cast to HealthProblem.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// RemoveAll returns a bool defined by the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool RemoveAll();

        /// <summary>
        /// Remove takes a VARIANT key in the same form as Item.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Remove([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIndex);

        /// <summary>
        /// New returns a HealthProblem created by the collection's COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern HealthProblem New();

        /// <summary>
        /// Add passes a HealthProblem interface pointer and returns the COM object's bool result.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Add([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] HealthProblem pIHealthProblem);
    }

    /// <summary>
    /// HealthRecordContractClass exposes five read-only properties: a record id, plus two Document
    /// and string pairs for Contract and PinLetter.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("B99F0345-56AF-4643-8C53-BD79C94B6CAD")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class HealthRecordContractClass : IHealthRecordContract, HealthRecordContract
    {
        /// <summary>
        /// Empty has dispatch identifier 9 here, after the five properties.
        /// </summary>
        [System.Runtime.InteropServices.DispId(9)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Empty();

        /// <summary>
        /// Contract is returned as a CyriVik.Document interface and is paired with ContractText
        /// below.
        /// </summary>
        [DispId(1)]
        public virtual extern CyriVik.Document Contract { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// ContractText is returned as a BSTR and has no setter.
        /// </summary>
        [DispId(2)]
        public virtual extern string ContractText { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// HealthRecordId is a read-only string returned as a BSTR.
        /// </summary>
        [DispId(3)]
        public virtual extern string HealthRecordId { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// PinLetter is returned as a CyriVik.Document interface and is paired with PinLetterText.
        /// </summary>
        [DispId(4)]
        public virtual extern CyriVik.Document PinLetter { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// PinLetterText is a read-only BSTR string, and it is the last member of the class.
        /// </summary>
        [DispId(5)]
        public virtual extern string PinLetterText { [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    }
}
