// The image resources class under the name the files here use (members in OMMPCHJADCKGIGPDKJFJPJEHHCCEOALMBBCP.NHFMOEIGABPCADBOJPHLHCKGPNKGHMANDFDB).
namespace AppResources
{
    internal class ProgressImages : OMMPCHJADCKGIGPDKJFJPJEHHCCEOALMBBCP.NHFMOEIGABPCADBOJPHLHCKGPNKGHMANDFDB
    {
    }
}
