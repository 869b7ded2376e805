using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Xamarin.Forms;
using Xunit;

namespace Foodmanager.Tests.Ralmero
{
    /// <summary>
    /// Starts the headless Forms platform; Run does its work on the main thread and pumps until the app is idle.
    /// </summary>
    public abstract class FormsTest
    {
        protected FormsTest()
        {
            Forms.Init(null, null);
        }

        protected static void Run(Action action)
        {
            Looper.MainLooper.Post(action);
            Assert.True(Looper.MainLooper.RunUntilIdle());
        }

        protected static IEnumerable<Element> Descendants(Element element)
        {
            return ((IElementController)element).LogicalChildren.SelectMany(child => Descendants(child).Prepend(child));
        }
    }
}
