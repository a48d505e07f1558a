using RennoZa.Common.DataTypes;
using System.Windows.Forms;

namespace RennoZa.Common.UI
{
    /// <summary>
    /// Interface to display list of GenericItems contains FlowLayout. U: type of items, T: type of views.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <typeparam name="U"></typeparam>
    public class GenericListDisplayFlowLayout<T, U> : GenericListDisplay<T, U>
        where T : GenericDisplay<U>, new()
        where U : ItemCommon, new()
    {

        private FlowLayoutPanel flowContainer;

        /// <summary>
        /// Constructor.
        /// </summary>
        public GenericListDisplayFlowLayout()
            : base()
        {
            flowContainer = new FlowLayoutPanel();
            this.Controls.Add(flowContainer);
            flowContainer.Dock = DockStyle.Fill;
            flowContainer.AutoScroll = true;
        }

        /// <summary>
        /// Adds new item.
        /// </summary>
        /// <param name="item">Item to adding.</param>
        /// <param name="visible">Visible after adding.</param>
        /// <param name="instertSorted">Insert into right position if a list will be sorting.</param>
        /// <param name="scrollToThisItem">Scroll down to this item.</param>
        /// <returns>Adding item.</returns>
        public override T addItem(U item, bool visible,
            bool instertSorted = false, bool scrollToThisItem = false)
        {
            T td = new T();
            td.setItem(item);
            td.Parent = flowContainer;
            td.Visible = visible;
            td.BringToFront();
            td.setEngine(engine);

            if (views.ContainsKey(item.Id))
            {
                T oldView = views[item.Id];
                oldView.Parent = null;
                oldView.Dispose();
                views.Remove(item.Id);
            }

            views.Add(item.Id, td);
            return td;
        }
    }
}
