using Xunit;

// Windows Forms under Mono and the model's static data paths are shared by the whole run.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
