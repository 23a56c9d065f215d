/*
 * COM-imported class whose extern members forward to the COM object holding command bar display
 * options: icon sizes for bars and popups, hidden commands, animation, full-menu display and
 * expand-button behavior.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace XtremeCommandBars
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("73F6AF99-A0EA-4D8E-8A73-49D5D084F527")]
    [ComImport]
    public class CommandBarsOptionsClass : ICommandBarsOptions, CommandBarsOptions
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(9)]
        public virtual extern void SetIconSize([In] bool LargeIcons, [In] int cx, [In] int cy);

        /// <summary>
        /// Takes one command id per call, so hiding several commands needs one call for each.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(10)]
        public virtual extern void AddHiddenCommand([In] int Command);

        /// <summary>
        /// Takes only a size, without the LargeIcons flag that SetIconSize requires.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(18)]
        public virtual extern void SetPopupIconSize([In] int cx, [In] int cy);

        public virtual extern bool AlwaysShowFullMenus { get; set; }

        public virtual extern XTPAnimationType Animation { get; set; }

        public virtual extern bool ShowExpandButtonAlways { get; set; }
    }
}
