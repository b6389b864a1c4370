/*
 * Extends IEntry with a risk factor read from a COM object. The begin and end dates are
 * PartialDate sub-objects, and quantity, relationship kind, risk type and subtype are EnumValue
 * getters. It also returns the related Person. RiskType and RiskSubType each have a settable text
 * companion.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik {

  [ComImport,
   Guid("0FB9AF38-DF87-4CDD-9CE0-55BDBBD0D762"),
   TypeLibType(4160)]
  public interface IRiskFactor : IEntry {
    /// <summary>
    /// Empty is declared before the properties although its DispId is 7. The dual vtable follows
    /// declaration order, so reordering members here would move their slots.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(7)]
    void Empty();

    [DispId(4)]
    CyriVik.PartialDate BeginDate { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    [DispId(5)]
    CyriVik.PartialDate EndDate { [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    [DispId(6)]
    CyriVik.EnumValue Quantity { [DispId(6)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    /// <summary>
    /// Returns a Person rather than an EnumValue; the enum-style value for the relationship is
    /// RelationshipKind beside it.
    /// </summary>
    [DispId(8)]
    CyriVik.Person Relationship { [DispId(8)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    [DispId(9)]
    CyriVik.EnumValue RelationshipKind { [DispId(9)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    [DispId(10)]
    CyriVik.EnumValue RiskSubType { [DispId(10)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    [DispId(11)]
    string RiskSubTypeText { [DispId(11)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(11)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
    [DispId(12)]
    CyriVik.EnumValue RiskType { [DispId(12)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    [DispId(13)]
    string RiskTypeText { [DispId(13)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(13)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
  }
}
