// The program's Windows Forms controls and its databases are used from one thread at a time, as in the program.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
