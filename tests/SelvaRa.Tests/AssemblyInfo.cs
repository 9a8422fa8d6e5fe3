using Xunit;

// The program keeps its state in static classes and opens forms: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
