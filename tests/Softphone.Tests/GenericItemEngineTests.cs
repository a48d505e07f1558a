using System;
using System.Linq;
using RennoZa.Common.DataTypes;
using RennoZa.Common.UI;
using Xunit;

namespace Softphone.Tests
{
    public class NamedItem : ItemCommon
    {
        public override int CompareTo(object obj)
        {
            return string.Compare(FirstName, ((NamedItem)obj).FirstName, StringComparison.Ordinal);
        }
    }

    public class NamedView : GenericDisplay<NamedItem> { }

    public class NamedList : GenericListDisplay<NamedView, NamedItem> { }

    // The list engine as the program's engines derive it: the filter shows the names that start with its text.
    public class NamedEngine : GenericItemEngine<NamedView, NamedView, NamedView, NamedList, NamedItem>
    {
        public int DeletedFromDb;

        protected override bool CalcItemVisiblityByFilter(NamedItem filter, NamedItem item)
        {
            return filter == null || item.FirstName.StartsWith(filter.FirstName);
        }

        protected override void DeleteDBItemsByFilter(NamedItem filter)
        {
            DeletedFromDb++;
        }
    }

    public class GenericItemEngineTests
    {
        static NamedEngine EngineWith(params string[] names)
        {
            var engine = new NamedEngine();
            var form = new System.Windows.Forms.Form();
            engine.ListParent = form;
            form.Show();
            foreach (string name in names)
                engine.itemInsert(new NamedItem { FirstName = name }, true);
            return engine;
        }

        static string[] ListedNames(NamedEngine engine)
        {
            return engine.Li.views.Values.Select(v => v.item.FirstName).ToArray();
        }

        [Fact]
        public void FilterShowsOnlyMatchingItemsAndSortsThem()
        {
            var engine = EngineWith("Bob", "Anna", "Adam", "Carl");
            engine.ApplyFilter(new NamedItem { FirstName = "A" });
            Assert.Equal(new[] { "Adam", "Anna", "Bob", "Carl" }, ListedNames(engine));
            Assert.Equal(new[] { "Adam", "Anna" }, engine.Li.views.Values.Where(v => v.Visible).Select(v => v.item.FirstName).ToArray());
            Assert.Equal(1, engine.CountByFilter(new NamedItem { FirstName = "C" }));
        }

        [Fact]
        public void DescendingSortReversesTheList()
        {
            var engine = EngineWith("Bob", "Anna", "Carl");
            engine.Li.IsSortDesc = true;
            Assert.Equal(new[] { "Carl", "Bob", "Anna" }, ListedNames(engine));
        }

        [Fact]
        public void RemoveFilteredDropsShownItemsFromListAndDatabase()
        {
            var engine = EngineWith("Bob", "Anna", "Adam");
            engine.ApplyFilter(new NamedItem { FirstName = "A" });
            engine.RemoveFiltered();
            Assert.Equal(1, engine.DeletedFromDb);
            Assert.Equal(new[] { "Bob" }, engine.Items.Values.Select(i => i.FirstName).ToArray());
            Assert.Equal(new[] { "Bob" }, ListedNames(engine));
        }

        [Fact]
        public void RemovingTheSelectedItemClearsTheSelection()
        {
            var engine = EngineWith("Bob", "Anna");
            NamedItem anna = engine.Items.Values.First(i => i.FirstName == "Anna");
            engine.selectItem(anna);
            engine.ActionDelete(anna);
            Assert.Null(engine.SelectedItem);
            Assert.Null(engine.itemFindById(anna.Id));
        }

        [Fact]
        public void FlowLayoutListReplacesTheViewOfAnItemAddedAgain()
        {
            var list = new GenericListDisplayFlowLayout<NamedView, NamedItem>();
            var anna = new NamedItem { FirstName = "Anna" };
            list.addItem(anna, true);
            NamedView again = list.addItem(anna, true);
            Assert.Same(again, list.views[anna.Id]);
            Assert.Equal(new[] { again }, again.Parent.Controls.OfType<NamedView>());
        }
    }
}
