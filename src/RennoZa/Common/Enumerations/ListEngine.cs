using System.Linq;

namespace RennoZa.Common.Enumerations
{
    /// <summary>
    /// elvtNone is 0, the default. elvtExtending and elvtShrinking are transitional values placed
    /// before elvtFav, so elvtFav is 7.
    /// </summary>
    public enum EnumEngineListViewType
    {
        // empty
        elvtNone,

        // View types after actions
        elvtBase, // start
        elvtSimple, // normal list contacts
        elvtExtended, // opened item with edit buttons
        elvtMaximized, // opened item with big field to edit

        // appearance view types from one to another - temporary state
        elvtExtending,
        elvtShrinking,

        // another list type
        elvtFav
    }

    public enum EnumContactItemType
    {
        ecitUndefined,
        ecitPhone,
        ecitEContact,
        ecitAddress,
        ecitCustom
    }

    public enum EnumContactState
    {
        ecsOnline,
        ecsPush,
        escDoNotDisturb,
        escAway,
        escOffline,
        escUnknown
    }

    public enum EnumHistorySortStyle
    {
        ehssID,
        ehssDateAdded,
        ehssDateEdited,
        ehssName,
        ehssContactDisplayName
    }

    /// <summary>
    /// This has the same member names and values as EnumHistorySortStyle, but it is a separate
    /// type, so converting between the two needs an explicit cast.
    /// </summary>
    public enum EnumMessageSortStyle
    {
        ehssID,
        ehssDateAdded,
        ehssDateEdited,
        ehssName,
        ehssContactDisplayName
    }

    /// <summary>
    /// Each Rank member sits five places after its plain counterpart, for example ecssDisplayName
    /// is 0 and ecssRankDisplayName is 5. Reordering only one of the two blocks breaks this
    /// pairing.
    /// </summary>
    public enum EnumContactSortStyle
    {
        ecssDisplayName,
        ecssFirstName,
        ecssLastName,
        ecssDateAdded,
        ecssID,
        ecssRankDisplayName,
        ecssRankFirstName,
        ecssRankLastName,
        ecssRankDateAdded,
        ecssRankID            
    }


    public enum EnumGroupSortStyle
    {
        egssName,
        egssDateAdded,
        egssID
    }

    public enum EnumItemActionType
    {
        atShowView,
        atShowEdit,
        atHideEditAndView,
        atShowPrevious,
        atForceUpdateView,
        atForceUpdateData,
        atForceDelete
    }
}
