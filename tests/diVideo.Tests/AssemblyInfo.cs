using Xunit;

// The forms under test share one UI thread and one temp folder: run the tests one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
