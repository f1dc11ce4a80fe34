// Stand-in for FFImageLoading.Forms, which no registry here serves: CachedImage is a plain image.
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    public class CachedImage : Image
    {
    }
}
