using Xunit;

// The library keeps static state (StartupSettings, EF's connection factory, DbSettings): no parallel runs.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
