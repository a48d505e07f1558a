/*
 * Callback invoked with an item and the action type to apply.
 */
using RennoZa.Common.DataTypes;

namespace RennoZa.Common.Delegates
{
    public delegate void ItemActionDelegate(
        ItemCommon item, RennoZa.Common.Enumerations.EnumItemActionType actionType);
}
