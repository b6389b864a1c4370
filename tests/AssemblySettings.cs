using Xunit;

// Mono's Windows Forms is not thread-safe: test classes that open controls must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
