// Stand-in for the Android platform types that the app and the package stand-ins name.
// The phone (stubs/Phone) plays the device behind them.
using System;

namespace Android.Content
{
    public class Context
    {
    }
}

namespace Android.Content.PM
{
    public enum Permission
    {
        Denied = -1,
        Granted = 0
    }
}

namespace Android.App
{
    public class Activity : Android.Content.Context
    {
    }
}

namespace Android.OS
{
    public class Bundle
    {
    }
}

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }
}
