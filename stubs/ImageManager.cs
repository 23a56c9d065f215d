// Stand-in for the ActiveX image manager (XtremeCommandBars.ImageManager behind AxImageManager): invisible
// at run time, it holds one StandIns.ImageIcons store that the app hands to the command bars and task panel.
using System;
using System.Runtime.InteropServices;
using Cb = XtremeCommandBars;

namespace StandIns
{
    [Guid("01E36225-3A75-4CD3-873E-FBC951875FE6")]
    public class ImageManager : StandInControl, Cb.ImageManager
    {
        private Cb.ImageManagerIcons icons = new ImageIcons();

        public Cb.ImageManagerIcons Icons { get { return icons; } set { icons = value; } }

        public bool IsAlphaIconsSupported()
        {
            return true;
        }

        public void AboutBox()
        {
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent != null)
                Parent.Visible = false;
        }
    }
}
