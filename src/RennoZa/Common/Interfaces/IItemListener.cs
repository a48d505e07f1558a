/*
 * Binds a view to one item: it reports an id, takes its item and its ItemsService, and accepts
 * view updates with or without a new item.
 */
using RennoZa.Common.DataTypes;
using RennoZa.Common.UI;

namespace RennoZa.Common.Interfaces
{
    public interface IItemListener<U>
        where U : ItemCommon, new()
    {
        string getId();

        void setItem(U item);

        void itemViewUpdate(U item);
        void itemViewUpdate();

        void setService(ItemsService<U> itemService);
    }
}
