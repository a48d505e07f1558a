/*
 * Handler types called with the item engine when an item is selected or shown in view.
 */
using RennoZa.Common.Interfaces;
using RennoZa.Common.DataTypes;

namespace RennoZa.Common.UI
{
    public delegate void ItemSelectedEvenHandler<U>(IItemEngine<U> engine)
        where U : ItemCommon, new();

    public delegate void ItemShowViewEvenHandler<U>(IItemEngine<U> engine)
        where U : ItemCommon, new();
}
