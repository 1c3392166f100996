// Windows Forms under Mono (libgdiplus, fontconfig) crashes when controls are made on several
// threads at once: the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
