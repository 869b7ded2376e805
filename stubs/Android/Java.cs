// Stand-in for the Java exception the app's shared code catches when old stored values have another type.
using System;

namespace Java.Lang
{
    public class ClassCastException : Exception
    {
    }
}
