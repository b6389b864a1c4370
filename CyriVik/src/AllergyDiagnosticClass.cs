/*
 * Wraps a COM allergy diagnosis record that exposes its diagnosing contact and a partial
 * first-diagnosis date as get-only interface properties, alongside an Empty call.
 */
namespace CyriVik
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [Guid("DF8ED9E0-75BC-4396-AD79-7C64C6C9CED5")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    public class AllergyDiagnosticClass : IAllergyDiagnostic, AllergyDiagnostic
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public extern virtual void Empty();

        /// <summary>
        /// Get-only: managed code cannot reassign the contact reference.
        /// </summary>
        [DispId(1)]
        public virtual extern CyriVik.ProfessionalContact DiagnosedBy { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(2)]
        public virtual extern CyriVik.PartialDate FirstDiagnoseDate { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
