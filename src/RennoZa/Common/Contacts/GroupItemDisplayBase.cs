using RennoZa.Common.Contacts;
using RennoZa.Common.History;
using System.Windows.Forms;
using RennoZa.Common.DataTypes;
using RennoZa.Common.UI;

namespace RennoZa.Common.Contacts
{
    /// <summary>
    /// Group item display base
    /// </summary>
    public class GroupItemDisplayBase: GenericDisplay<Group>
    {
        /// <summary>
        /// Constructs display base
        /// </summary>
        public GroupItemDisplayBase()
        {
        }
    }
}
