/*
 * Wrappers for two COM classes: the tooltip settings object and the shortcut caption control. The
 * caption control's ComSourceInterfaces entry lets .NET code subscribe to its events, and its
 * FLicensed flag marks it as needing a license to create.
 */
namespace XtremeSuiteControls
{
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("BDDDB4DB-8C00-4F05-AF87-9F05BCB55475")]
    public class ToolTipContextClass : IToolTipContext, ToolTipContext
    {
        [DispId(2)]
        public virtual extern void ShowTitleAndDescription(bool ShowTitleAndDescription, XTPToolTipIcon IconTitle);
        [DispId(6)]
        public virtual extern bool IsBalloonStyleSupported();
    }

    [ComImport, Guid("EFE3C36D-112B-4192-A473-DD069F1022F6"), ComSourceInterfaces("XtremeSuiteControls._DShortcutCaptionEvents\0\0"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FLicensed | TypeLibTypeFlags.FControl)]
    public class ShortcutCaptionClass : _DShortcutCaption, ShortcutCaption, _DShortcutCaptionEvents_Event
    {
        [DispId(-552)]
        public virtual extern void AboutBox();
        [DispId(1)]
        public virtual extern XTPShortcutBarPaintTheme VisualTheme { get; set; }
        /// <summary>
        /// -518 and -512 are the standard OLE dispatch IDs for Caption and Font, so hosts see them
        /// as stock properties.
        /// </summary>
        [DispId(-518)]
        public virtual extern string Caption { get; set; }
        [DispId(-512)]
        public virtual extern stdole.StdFont Font { get; set; }
        [DispId(2)]
        public virtual extern bool SubItemCaption { get; set; }
        [DispId(3)]
        public virtual extern XTPTextAlignment Alignment { get; set; }
        /// <summary>
        /// Both gradient colors are passed as plain unsigned 32-bit values.
        /// </summary>
        [DispId(4)]
        public virtual extern uint GradientColorLight { get; set; }
        [DispId(5)]
        public virtual extern uint GradientColorDark { get; set; }
        [DispId(6)]
        public virtual extern bool GradientHorizontal { get; set; }
    }
}
