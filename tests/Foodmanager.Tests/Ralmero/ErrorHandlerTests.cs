using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Ralmero.Forms;
using Xamarin.Forms;
using Xunit;

namespace Foodmanager.Tests.Ralmero
{
    /// <summary>
    /// The test registers itself as the error reporter and records whatever it is asked to report.
    /// </summary>
    public class ErrorHandlerTests : FormsTest, IErrorReporter
    {
        private readonly List<Exception> _reported = new List<Exception>();
        private bool _shouldReport;

        public void Report(Exception ex) => _reported.Add(ex);

        public bool ShouldReport(Exception ex) => _shouldReport;

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public async Task AFailedCallbackGoesToItsHandlerAndToTheReporterThatWantsIt(bool shouldReport)
        {
            _shouldReport = shouldReport;
            // Registering this instance as a singleton lets the error handler resolve it.
            DependencyService.RegisterSingleton<IErrorReporter>(this);
            var failure = new InvalidOperationException("offline");
            Exception handled = null;

            await ErrorHandler.Instance.HandlePossibleExceptionAsync(async () =>
            {
                // Yielding first makes the exception fault the returned task instead of throwing
                // synchronously.
                await Task.Yield();
                throw failure;
            }, ex => handled = ex);

            Assert.Same(failure, handled);
            // The handler always receives the exception; the reporter receives it only when
            // ShouldReport agrees.
            Assert.Equal(shouldReport ? new[] { failure } : new Exception[0], _reported);
        }
    }
}
