#pragma warning disable 1591

namespace Foodmanager.Droid.Resources {
    
    public partial class Resource {
    }
}
#pragma warning restore 1591
