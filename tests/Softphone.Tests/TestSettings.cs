// The program's Windows Forms controls and its databases are used from one thread at a time, as in the program.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
// The main window takes AppCenter over when it signs in, so its collection runs after those that drive AppCenter directly.
[assembly: Xunit.TestCollectionOrderer("Softphone.Tests.ByName", "Softphone.Tests")]

namespace Softphone.Tests
{
    using System.Collections.Generic;
    using System.Linq;
    using Xunit.Abstractions;

    public class ByName : Xunit.ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> collections)
        {
            return collections.OrderBy(c => c.DisplayName == "MainWindow").ThenBy(c => c.DisplayName);
        }
    }
}
