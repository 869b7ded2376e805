using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Ralmero.Forms
{
    /// <summary>
    /// Runs callbacks and reports their exceptions to the IErrorReporter the app registers with DependencyService.
    /// </summary>
    public class ErrorHandler
    {
        public static ErrorHandler Instance { get; } = new ErrorHandler();

        public void ReportError(Exception ex)
        {
            var reporter = DependencyService.Get<IErrorReporter>();
            // With no reporter registered, the error is dropped silently.
            if (reporter != null && reporter.ShouldReport(ex))
            {
                reporter.Report(ex);
            }
        }

        /// <summary>
        /// For event handlers. It returns to the caller at the first await; callback exceptions are
        /// caught in the awaited method.
        /// </summary>
        public async void HandlePossibleException(Func<Task> callback, Action<Exception> exceptionOccured = null)
        {
            await HandlePossibleExceptionAsync(callback, exceptionOccured);
        }

        public async Task HandlePossibleExceptionAsync(Func<Task> callback, Action<Exception> exceptionOccured = null)
        {
            try
            {
                await callback();
            }
            catch (Exception ex)
            {
                // The caller's handler runs before the report, so an exception it throws skips the
                // report.
                exceptionOccured?.Invoke(ex);
                ReportError(ex);
            }
        }
    }
}
