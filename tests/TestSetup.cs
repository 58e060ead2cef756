using Xunit;

// The engine stand-in holds one scene for the whole process, so tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
