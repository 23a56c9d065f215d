// Stand-in for the task panel's icon store (XtremeSuiteControls.ImageManagerIcons): the command bars'
// image manager hands the same StandIns.ImageIcons to the task panel, which reads images through GetImage.
namespace StandIns
{
    public partial class ImageIcons : XtremeSuiteControls.ImageManagerIcons
    {
    }
}
