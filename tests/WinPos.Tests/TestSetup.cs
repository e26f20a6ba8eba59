using Xunit;

// The tests share the back-end stand-in's port (App.config's 127.0.0.1:18080) and the forms' message loop.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
