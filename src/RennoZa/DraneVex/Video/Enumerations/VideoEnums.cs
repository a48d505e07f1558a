/*
 * Describes how call videos are arranged: overlay or division into two, three or four areas, and
 * the corner placements a video can take within them.
 */
namespace RennoZa.DraneVex.Video.Enumerations
{
    /// <summary>
    /// video dynamic layout configration
    /// </summary>
    public enum VideoLayoutConfE
    {
        vleOverlay,
        vleDivideTwo,
        vleDivideThree,
        vleDivideSmartThree,
        vleDivideFour
    }

    /// <summary>
    /// video dynamic layout
    /// </summary>
    public enum VideoLayoutE
    {
        vlOrig,
        vlDimTopLeft,
        vlDimTopRight,
        vlDimBottomLeft,
        vlDimBottomRight,
        vlTertBottomRight,
        vlTertBottomLeft, 
        vlTertTopLeft, 
        vlTertTopRight
    }
}
