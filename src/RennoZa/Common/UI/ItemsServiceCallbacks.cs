/*
 * Callback receiving the selected item of an ItemCommon-derived type.
 */
using RennoZa.Common.DataTypes;

namespace RennoZa.Common.UI
{
    public delegate void ItemSelectedCallback<U>(U theItem)
        where U : ItemCommon, new();
}
