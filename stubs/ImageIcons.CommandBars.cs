// Stand-in for the command bars' image store (XtremeCommandBars.ImageManagerIcons, the ActiveX image
// manager's Icons object): loads .ico/.bmp files by path and id into StandIns.ImageIcons.
using System;
using XtremeCommandBars;

namespace StandIns
{
    public partial class ImageIcons : XtremeCommandBars.ImageManagerIcons
    {
        void IImageManagerIcons.LoadIcon(string Path, int Command, XTPImageState imageState)
        {
            LoadIconFile(Path, Command);
        }

        void IImageManagerIcons.LoadBitmap(string Path, object Commands, XTPImageState imageState)
        {
            LoadBitmapFile(Path, Commands);
        }

        void IImageManagerIcons.AddIcon(int Handle, int Command, XTPImageState imageState)
        {
            AddHandle(Command);
        }

        void IImageManagerIcons.AddBitmap(int Handle, object Commands, XTPImageState imageState, bool Alpha)
        {
            throw new NotSupportedException();
        }

        void IImageManagerIcons.RemoveAll()
        {
            throw new NotSupportedException();
        }

        void IImageManagerIcons.AddIcons(XtremeCommandBars.ImageManagerIcons Icons)
        {
            throw new NotSupportedException();
        }
    }
}
