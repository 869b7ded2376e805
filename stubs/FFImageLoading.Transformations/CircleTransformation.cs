// Stand-in for FFImageLoading.Transformations.CircleTransformation (see ITransformation).
using FFImageLoading.Work;

namespace FFImageLoading.Transformations
{
    public class CircleTransformation : ITransformation
    {
    }
}
