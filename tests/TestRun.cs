using Xunit;

// The tests drive WinForms controls and the program's process-wide singletons (ConfigManager,
// SyntaxManager, MainForm.AsDatei): under Mono they must not run in parallel.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
