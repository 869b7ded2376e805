/*
 * Contract for dispatching a route path and its arguments against a Xamarin.Forms navigation,
 * returning a bool, and for handling errors.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace EvleRel
{
    public interface IRouteDispatcher
    {
        Task<bool> HandleUriAsync(string path, INavigation context, Dictionary<string, string> arguments);
        Task HandleError(Exception ex);
    }
}
