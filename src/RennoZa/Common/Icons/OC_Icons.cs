using System.Drawing;

namespace RennoZa.Common.Icons
{
    /// <summary>
    /// Common icons. The first commit holds no art: a blank placeholder of the size asked for.
    /// </summary>
    internal static class OC_Icons
    {
        /// <summary> flag shown for a number whose country is unknown (country picker flag size) </summary>
        public static Bitmap GetDeafultFlagMedium()
        {
            return new Bitmap(16, 11);
        }
    }
}
