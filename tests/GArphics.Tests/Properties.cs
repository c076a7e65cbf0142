// The tests share the stored settings and the message loop of one thread, so they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
