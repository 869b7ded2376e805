#pragma warning disable 1591

namespace Foodmanager.Droid.Resources {
    
    //PLACEHOLDER DO NOT DELETE

}
#pragma warning restore 1591
