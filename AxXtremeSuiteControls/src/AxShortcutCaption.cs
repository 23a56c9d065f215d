/*
 * Hosts an ActiveX caption control in Windows Forms the same way: AxHost creates it from the
 * CLSID, AttachInterfaces stores the typed interface in ocx, and CreateSink connects an event
 * multicaster through a connection point whose cookie DetachSink releases. Properties forward to
 * ocx and throw InvalidActiveXStateException while it is null, except Font, which falls back to
 * the base Control font. The color and font properties convert between .NET types and OLE forms on
 * every get and set.
 */
namespace AxXtremeSuiteControls
{
    /// <summary>
    /// Shortcut Caption ActiveX object host.  This class supports the .NET infrastructure and is not intended to be used directly from your code.
    /// </summary>
    [System.Windows.Forms.AxHost.ClsidAttribute("{efe3c36d-112b-4192-a473-dd069f1022f6}")]
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    public class AxShortcutCaption :System.Windows.Forms.AxHost
    {
        /// <summary>
        /// Typed view of the hosted caption control. It stays null until AttachInterfaces succeeds,
        /// and every forwarding member checks it first.
        /// </summary>
        private XtremeSuiteControls._DShortcutCaption ocx = null;

        /// <summary>
        /// Sink handed to the connection point in CreateSink and built with a reference to this
        /// host.
        /// </summary>
        private AxShortcutCaptionEventMulticaster eventMulticaster = null;

        /// <summary>
        /// Kept so that DetachSink can disconnect; it stays null if CreateSink failed.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie = null;

        public AxShortcutCaption() : 
                base("efe3c36d-112b-4192-a473-dd069f1022f6")
        {
                // Registers AboutBox with AxHost. That method needs ocx, so invoking it before the
                // control exists throws.
                this.SetAboutBoxDelegate(new System.Windows.Forms.AxHost.AboutBoxDelegate(this.AboutBox));

        }

        /// <summary>
        /// Uses the same theme enumeration as the shortcut bar host. Hidden keeps it out of
        /// designer-generated code, so it is set only at run time, once ocx exists.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual XtremeSuiteControls.XTPShortcutBarPaintTheme VisualTheme
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VisualTheme", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.VisualTheme;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VisualTheme", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.VisualTheme = value;
            }
        }

        /// <summary>
        /// DispId -518 is the standard dispatch id for a caption property; the string is forwarded
        /// unchanged in both directions.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(-518)]
        public virtual string Caption
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Caption", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Caption;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Caption", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Caption = value;
            }
        }

        /// <summary>
        /// The ComAliasName marks the control's font as an OLE StdFont. Unlike the other properties
        /// here, this one does not throw before the control exists.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(-512)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.StdFont")]
        [System.ComponentModel.BrowsableAttribute(true)]
        public override System.Drawing.Font Font
        {
            get
            {
                // Reads the control's font only when ocx is set and PropsValid allows it,
                // converting the OLE IFont into a System.Drawing.Font. Otherwise the base Control
                // font is returned.
                if (((this.ocx != null) 
                            && this.PropsValid()))
                {
                    return System.Windows.Forms.AxHost.GetFontFromIFont(ocx.Font);
                }
                else
                {
                    return base.Font;
                }
            }
            set
            {
                // The base font is stored first so the value survives a null ocx. This setter
                // pushes it to the control only when ocx exists, converting through
                // GetIFontFromFont and casting to StdFont.
                base.Font = value;
                if ((this.ocx != null))
                {
                    ocx.Font = ((stdole.StdFont)(System.Windows.Forms.AxHost.GetIFontFromFont(value)));
                }
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual bool SubItemCaption
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SubItemCaption", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.SubItemCaption;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SubItemCaption", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.SubItemCaption = value;
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual XtremeSuiteControls.XTPTextAlignment Alignment
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Alignment", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Alignment;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Alignment", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Alignment = value;
            }
        }

        /// <summary>
        /// The control stores colors as UInt32 OLE values, and each get and set converts. For
        /// example, Color.Red maps to 0x000000FF, with red in the low byte, and that value reads
        /// back as red.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("System.UInt32")]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual System.Drawing.Color GradientColorLight
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GradientColorLight", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return System.Windows.Forms.AxHost.GetColorFromOleColor(ocx.GradientColorLight);
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GradientColorLight", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.GradientColorLight = System.Windows.Forms.AxHost.GetOleColorFromColor(value);
            }
        }

        /// <summary>
        /// Same OLE color conversion as GradientColorLight, applied to the other end of the
        /// gradient.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("System.UInt32")]
        public virtual System.Drawing.Color GradientColorDark
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GradientColorDark", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return System.Windows.Forms.AxHost.GetColorFromOleColor(ocx.GradientColorDark);
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GradientColorDark", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.GradientColorDark = System.Windows.Forms.AxHost.GetOleColorFromColor(value);
            }
        }

        /// <summary>
        /// Plain bool forwarded to the control with no conversion.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        public virtual bool GradientHorizontal
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GradientHorizontal", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.GradientHorizontal;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GradientHorizontal", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.GradientHorizontal = value;
            }
        }

        /// <summary>
        /// Displays an About box  for the Control
        /// </summary>
        public virtual void AboutBox()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Forwards to the control, which is also what the delegate registered in the
            // constructor ends up calling.
            ocx.AboutBox();
        }

        protected override void CreateSink()
        {
            // Create a new instance of our event multicaster object,
            // then use the connection point to connect the client
            // sink to the ActiveX control.
            //
            // Important: If the call to ConnectionPointCookie causes
            // an exception, the ActiveX control might throw ugly error
            // dialog boxes such as "automation error unspecified". This
            // is because some controls do not properly return an error
            // code when a subscriber tries to connect to their connection
            // point (they just throw an exception). Because of this, we
            // put a try/catch around it and eat non-critical errors.
            try
            {
                // The multicaster is built before the cookie. If building the cookie throws,
                // cookie stays null and events are not connected.
                this.eventMulticaster = new AxShortcutCaptionEventMulticaster(this);
                // Reads ocx, so it relies on AttachInterfaces having run first. The typeof
                // argument selects the control's event interface.
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(XtremeSuiteControls._DShortcutCaptionEvents));
            }
            catch (System.Exception)
            {
            }
        }

        protected override void DetachSink()
        {
            // If we cached a connection point object, calling Disconnect
            // will release the connection point.
            try
            {
                // A null cookie makes this throw, and the catch discards the exception so teardown
                // continues.
                this.cookie.Disconnect();
            }
            catch (System.Exception)
            {
            }
        }

        protected override void AttachInterfaces()
        {
            try
            {
                // A failed cast is swallowed and leaves ocx null, so later member calls throw
                // InvalidActiveXStateException instead.
                this.ocx = ((XtremeSuiteControls._DShortcutCaption)(this.GetOcx()));
            }
            catch (System.Exception)
            {
            }
        }
    }
}
