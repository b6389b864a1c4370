namespace CyriVik
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("03552CBC-A5D2-45F3-BF06-5DB663C38A54"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class DiagnosisClass : IDiagnosis, Diagnosis
    {
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Empty();
    }
}
