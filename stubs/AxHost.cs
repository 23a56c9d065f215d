// Stand-in for System.Windows.Forms.AxHost. Mono has no ActiveX: its AxHost throws from
// ContainingControl, CreateHandle and ConnectionPointCookie. This class has the same full name, so
// every wrapper in 001, 002, 003 and the browser wrapper derive from it unchanged (warning CS0436).
// EndInit creates the managed stand-in control whose [Guid] is the wrapper's CLSID, docks it inside
// itself, and calls AttachInterfaces and CreateSink so that the wrapper's ocx is set. Event sinks handed
// to ConnectionPointCookie are given to that stand-in, which raises events by calling them.
using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms
{
    public abstract class AxHost : Control, ISupportInitialize
    {
        [AttributeUsage(AttributeTargets.Class, Inherited = false)]
        public sealed class ClsidAttribute : Attribute
        {
            private readonly string val;

            public ClsidAttribute(string clsid)
            {
                val = clsid;
            }

            public string Value
            {
                get { return val; }
            }
        }

        public delegate void AboutBoxDelegate();

        public enum ActiveXInvokeKind
        {
            MethodInvoke,
            PropertyGet,
            PropertySet
        }

        public class InvalidActiveXStateException : Exception
        {
            public InvalidActiveXStateException(string name, ActiveXInvokeKind kind)
                : base("The control is not created: " + kind + " " + name)
            {
            }
        }

        [Serializable]
        public class State
        {
        }

        public class ConnectionPointCookie
        {
            private StandIns.StandInControl source;
            private object sink;

            public ConnectionPointCookie(object source, object sink, Type eventInterface)
            {
                this.source = source as StandIns.StandInControl;
                this.sink = sink;
                if (this.source != null)
                    this.source.Advise(sink);
            }

            public void Disconnect()
            {
                if (source != null)
                    source.Unadvise(sink);
                source = null;
            }
        }

        private readonly Guid clsid;
        private object ocx;

        protected AxHost(string clsid)
        {
            this.clsid = new Guid(clsid);
        }

        /// <summary>
        /// The flags argument is ignored in this stub, whereas the platform AxHost keeps it and
        /// uses it to adjust how the control is hosted.
        /// </summary>
        protected AxHost(string clsid, int flags)
            : this(clsid)
        {
        }

        /// <summary>
        /// ContainingControl is a plain stored value in this stub and stays null unless set, while
        /// the platform getter looks up the enclosing container control when none was set.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ContainerControl ContainingControl { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public State OcxState { get; set; }

        public new bool RightToLeft { get; set; }

        public new virtual bool Enabled
        {
            get { return base.Enabled; }
            set { base.Enabled = value; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            CreateOcx();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            CreateOcx();
        }

        private void CreateOcx()
        {
            if (ocx != null)
                return;
            foreach (Type t in GetType().Assembly.GetTypes())
            {
                if (t.IsImport || t.IsAbstract || t.IsInterface || t.GUID != clsid || !typeof(Control).IsAssignableFrom(t))
                    continue;
                Control c = (Control)Activator.CreateInstance(t);
                c.Dock = DockStyle.Fill;
                Controls.Add(c);
                ocx = c;
                AttachInterfaces();
                CreateSink();
                return;
            }
            throw new InvalidOperationException("No stand-in control for CLSID " + clsid);
        }

        public object GetOcx()
        {
            return ocx;
        }

        protected virtual void AttachInterfaces()
        {
        }

        protected virtual void CreateSink()
        {
        }

        protected virtual void DetachSink()
        {
        }

        /// <summary>
        /// This stub drops the delegate, so no about box can be shown; the platform AxHost keeps it
        /// and calls it from ShowAboutBox.
        /// </summary>
        protected void SetAboutBoxDelegate(AboutBoxDelegate d)
        {
        }

        protected bool PropsValid()
        {
            return ocx != null;
        }

        protected static Font GetFontFromIFont(object font)
        {
            stdole.Font f = font as stdole.Font;
            if (f == null)
                return null;
            FontStyle style = (f.Bold ? FontStyle.Bold : 0) | (f.Italic ? FontStyle.Italic : 0)
                | (f.Underline ? FontStyle.Underline : 0) | (f.Strikethrough ? FontStyle.Strikeout : 0);
            return new Font(f.Name, (float)f.Size, style);
        }

        protected static object GetIFontFromFont(Font font)
        {
            return font == null ? null : new StandIns.OleFont(font);
        }

        protected static Color GetColorFromOleColor(uint color)
        {
            return ColorTranslator.FromOle((int)color);
        }

        protected static uint GetOleColorFromColor(Color color)
        {
            return (uint)ColorTranslator.ToOle(color);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && ocx != null)
                DetachSink();
            base.Dispose(disposing);
        }
    }
}
