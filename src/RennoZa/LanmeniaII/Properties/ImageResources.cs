// The ImageResources name of the image resources class; these members differ in shape from the same names in the base.
namespace RennoZa.LanmeniaII.Properties
{
    internal class ImageResources : OMMPCHJADCKGIGPDKJFJPJEHHCCEOALMBBCP.NHFMOEIGABPCADBOJPHLHCKGPNKGHMANDFDB
    {
        // LoggerStrings
        internal new static string PhoneTypeHome() => "Home";
        internal new static string PhoneTypeMobile() => "Mobile";
        internal new static string PhoneTypeWork() => "Work";
        internal new static string PhoneTypeOther() => "Other";
    }
}
