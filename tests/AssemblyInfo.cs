// The game runs on one thread: its statics (NetService, Messenger, the engine loop, GlobalData, the config tables)
// are one for all tests, so no two test collections run at the same time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
