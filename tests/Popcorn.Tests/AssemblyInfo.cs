using Xunit;

// The windows and the static classes of Popcorn share state (FormTools, FB.Client, settings).
[assembly: CollectionBehavior(DisableTestParallelization = true)]
