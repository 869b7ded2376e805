using System;
using System.Linq;
using System.Threading;
using EvleRel.Utils;
using EvleRel.ViewModels;
using Foodmanager.Tests.Support;
using Xunit;

namespace Foodmanager.Tests.EvleRel
{
    public class CallTests : EvleRelTest
    {
        public CallTests(ServerFixture server) : base(server)
        {
        }

        [Fact]
        public void AFailingCallReportsTheExceptionOfEveryAttempt()
        {
            var attempts = 0;
            Exception reported = null;

            Run(async () => await new BaseViewModel().HandlePossibleExceptionAsync(
                () => throw new InvalidOperationException((++attempts).ToString()), ex => reported = ex));

            // Four attempts are made. Their exceptions are reported in order inside one
            // AggregateException, and that same object reaches the platform error list.
            Assert.Equal(new[] { "1", "2", "3", "4" }, ((AggregateException)reported).InnerExceptions.Select(e => e.Message));
            Assert.Same(reported, Platform.Errors.Single());
        }

        [Fact]
        public void ACallArrivingWhileTheLastOneRunsIsStillDebounced()
        {
            var runs = 0;
            var running = new ManualResetEventSlim();
            var release = new ManualResetEventSlim();
            var debounced = new DebounceDispatcher().Debounce(() =>
            {
                if (Interlocked.Increment(ref runs) == 1)
                {
                    running.Set();
                    release.Wait();
                }
            }, 500);

            // The first run blocks until it is released. One call made during that run and one
            // made 100 after release fall inside the 500 debounce window. They collapse into a
            // single second run, so the count ends at 2.
            debounced();
            Assert.True(running.Wait(5000));
            debounced();
            release.Set();
            Thread.Sleep(100);
            debounced();
            Thread.Sleep(1500);

            Assert.Equal(2, runs);
        }
    }
}
