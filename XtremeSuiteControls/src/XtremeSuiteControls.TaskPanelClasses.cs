/*
 * Runtime-callable wrappers for the task panel COM control and its object model: the panel exposes
 * Groups, each group exposes Items, and the collections add, find, move, remove and enumerate
 * their members. Every extern member is carried out by the COM object named by its class Guid.
 * Returned items are marshaled as COM interfaces, and enumeration goes through a custom marshaler
 * so foreach works on these collections.
 */
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;

namespace XtremeSuiteControls
{
    /// <summary>
    /// Remove and the indexer take a position, while Add and Find take the caller's Id, so the two
    /// numbers are not interchangeable.
    /// </summary>
    [ComImport, Guid("C138D6BE-3E99-4501-8725-FFE62D9EE0B1"), ClassInterface(ClassInterfaceType.None)]
    public class TaskPanelGroupItemsClass : ITaskPanelGroupItems, TaskPanelGroupItems, IEnumerable
    {
        [DispId(2)]
        public virtual extern void Remove([In] int Index);
        [DispId(3)]
        public virtual extern void Clear();
        /// <summary>
        /// IconIndex travels as a VARIANT and is Optional, so callers may omit it and a missing
        /// value is passed in its place.
        /// </summary>
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TaskPanelGroupItem Add([In] int Id, [MarshalAs(UnmanagedType.BStr), In] string Caption, [In] XTPTaskPanelItemType Type, [In, Optional, MarshalAs(UnmanagedType.Struct)] object IconIndex);
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TaskPanelGroupItem Find([In] int Id);
        /// <summary>
        /// Move takes the item object itself plus its target position.
        /// </summary>
        [DispId(8)]
        public virtual extern void Move([MarshalAs(UnmanagedType.Interface)] TaskPanelGroupItem Item, [In] int Index);
        /// <summary>
        /// DispId -4 is the standard _NewEnum ID and TypeLibFunc(1) marks it restricted; the
        /// marshaler wraps the COM enumerator as an IEnumerator, which is what lets foreach walk
        /// the collection.
        /// </summary>
        [TypeLibFunc(1), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
        public virtual extern IEnumerator GetEnumerator();
        public virtual extern TaskPanelGroupItem this[int Index] { get; }
        public virtual extern int Count { get; }
    }

    /// <summary>
    /// Remove here takes no argument and acts on this object, unlike the collections' Remove by
    /// index.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("6AC5136A-B94D-4848-955C-1D0AFDD2862F")]
    public class TaskPanelGroupClass : ITaskPanelGroup, TaskPanelGroup
    {
        [DispId(0x67)]
        public virtual extern void Remove();
        [DispId(0x68)]
        public virtual extern void SetIconSize(int cx, int cy);
        public virtual extern string Caption { get; set; }
        public virtual extern object Tag { get; set; }
        public virtual extern int IconIndex { get; set; }
        public virtual extern TaskPanelGroupItems Items { get; }
        public virtual extern TaskPanelGroup Group { get; }
    }

    /// <summary>
    /// Top-level group collection with the same shape as the item collection: Add returns a new
    /// TaskPanelGroup for an Id and caption, Find looks up by Id and Remove goes by position.
    /// </summary>
    [ComImport, Guid("43EA6872-E618-4563-BC00-69C70210472A"), ClassInterface(ClassInterfaceType.None)]
    public class TaskPanelGroupsClass : ITaskPanelGroups, TaskPanelGroups, IEnumerable
    {
        [DispId(2)]
        public virtual extern void Remove([In] int Index);
        [DispId(3)]
        public virtual extern void Clear();
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TaskPanelGroup Add([In] int Id, [MarshalAs(UnmanagedType.BStr), In] string Caption);
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TaskPanelGroup Find([In] int Id);
        [DispId(8)]
        public virtual extern void Move([MarshalAs(UnmanagedType.Interface)] TaskPanelGroup Item, [In] int Index);
        [DispId(-4), TypeLibFunc(1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
        public virtual extern IEnumerator GetEnumerator();
    }

    [ComImport, Guid("152587DC-796F-406C-A53F-EF86BE9754EC"), ClassInterface(ClassInterfaceType.None)]
    public class TaskPanelItemClass : ITaskPanelItem, TaskPanelItem
    {
        [DispId(0x66)]
        public virtual extern bool IsGroup();
        [DispId(0x67)]
        public virtual extern void Remove();
        public virtual extern string Caption { get; set; }
        public virtual extern TaskPanelGroup Group { get; }
    }

    /// <summary>
    /// This collection offers removal by position, Clear and Move, but no Add or Find.
    /// </summary>
    [ComImport, Guid("13EA6872-E618-4563-BC00-69C70210472A"), ClassInterface(ClassInterfaceType.None)]
    public class TaskPanelItemsClass : ITaskPanelItems, TaskPanelItems, IEnumerable
    {
        [DispId(2)]
        public virtual extern void Remove([In] int Index);
        [DispId(3)]
        public virtual extern void Clear();
        [DispId(8)]
        public virtual extern void Move([MarshalAs(UnmanagedType.Interface)] TaskPanelItem Item, [In] int Index);
        [TypeLibFunc(1), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
        public virtual extern IEnumerator GetEnumerator();
    }

    /// <summary>
    /// The panel control itself; FLicensed means creating it needs a license, and its events go to
    /// sinks implementing _DTaskPanelEvents such as _DTaskPanelEvents_SinkHelper.
    /// </summary>
    [ComImport, Guid("375CBC83-8561-4211-A9EB-86FCB7841109"), ComSourceInterfaces("XtremeSuiteControls._DTaskPanelEvents\0\0"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FLicensed | TypeLibTypeFlags.FControl)]
    public class TaskPanelClass : _DTaskPanel, TaskPanel, _DTaskPanelEvents_Event
    {
        [DispId(3)]
        public virtual extern void SetImageList([MarshalAs(UnmanagedType.IDispatch)] object ImageList);
        [DispId(4)]
        public virtual extern void AddIconHandle([In] int Handle);
        /// <summary>
        /// Unlike the group item's SetMargins, this takes a fifth Middle value.
        /// </summary>
        [DispId(7)]
        public virtual extern void SetMargins([In] int Left, [In] int Top, [In] int Right, [In] int Bottom, [In] int Middle);
        [DispId(8)]
        public virtual extern void SetGroupImageList([MarshalAs(UnmanagedType.IDispatch)] object ImageList);
        [DispId(9)]
        public virtual extern void Reposition();
        [DispId(0x12)]
        public virtual extern void SetIconSize(int cx, int cy);
        /// <summary>
        /// The four group and item margin setters each take four [In] ints and use consecutive
        /// dispatch IDs 20 to 23.
        /// </summary>
        [DispId(20)]
        public virtual extern void SetGroupInnerMargins([In] int Left, [In] int Top, [In] int Right, [In] int Bottom);
        [DispId(0x15)]
        public virtual extern void SetGroupOuterMargins([In] int Left, [In] int Top, [In] int Right, [In] int Bottom);
        [DispId(0x16)]
        public virtual extern void SetItemInnerMargins([In] int Left, [In] int Top, [In] int Right, [In] int Bottom);
        [DispId(0x17)]
        public virtual extern void SetItemOuterMargins([In] int Left, [In] int Top, [In] int Right, [In] int Bottom);
        [DispId(0x18)]
        public virtual extern void RenameItem([MarshalAs(UnmanagedType.Interface)] TaskPanelItem Item);
        /// <summary>
        /// ByteArray is marshaled as a VARIANT, so a .NET byte array arrives on the COM side as a
        /// SAFEARRAY.
        /// </summary>
        [DispId(30)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TaskPanelGroupItem CreateItemFromDropArray([MarshalAs(UnmanagedType.Struct)] object ByteArray);
        [DispId(0x1f)]
        public virtual extern void SetItemTextFormat(XTPItemAlignment Format);
        [DispId(-552)]
        public virtual extern void AboutBox();
        public virtual extern TaskPanelGroups Groups { get; }
        public virtual extern ImageManagerIcons Icons { get; set; }
        public virtual extern stdole.StdFont CaptionFont { get; set; }
        public virtual extern stdole.StdFont ItemsFont { get; set; }
    }
}
