using Xunit;

// Later tests share Xamarin.Forms' static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
