// WinForms under Mono: the tests share one UI thread's state (DockHost's pane registry, message loop), so they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
