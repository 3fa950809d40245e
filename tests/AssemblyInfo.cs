using Xunit;

// テストは静的な Data を共有するので、並列に走らせない
[assembly: CollectionBehavior(DisableTestParallelization = true)]
