using Xunit;

// The app, Xamarin.Forms and the phone hold process-wide state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
