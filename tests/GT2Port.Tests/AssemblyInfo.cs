using Xunit;

// The dispatcher, the GTE and the room in play are static, as on the console: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
