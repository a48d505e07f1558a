// The image resources class under the name the files here use (members in OMMPCHJADCKGIGPDKJFJPJEHHCCEOALMBBCP.NHFMOEIGABPCADBOJPHLHCKGPNKGHMANDFDB).
namespace ContactViews.Properties
{
    internal class Resources : OMMPCHJADCKGIGPDKJFJPJEHHCCEOALMBBCP.NHFMOEIGABPCADBOJPHLHCKGPNKGHMANDFDB
    {
    }
}
