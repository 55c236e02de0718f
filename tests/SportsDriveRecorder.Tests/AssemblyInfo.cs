using Xunit;

// The dialogs, the settings and the driving report folder are shared by the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
