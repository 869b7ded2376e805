// Stand-in for the Android renderer of FFImageLoading.Forms: the headless phone has no native views,
// so there is no renderer to register.
namespace FFImageLoading.Forms.Platform
{
    public static class CachedImageRenderer
    {
        public static void Init(bool enableFastRenderer)
        {
        }
    }
}
