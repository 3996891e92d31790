using Xunit;

// The test classes run one after another: Mono's test host crashes now and then when classes start
// in parallel, and the settings store several tests use is shared.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
