// The tests share one engine (EngineHost is static), so they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
