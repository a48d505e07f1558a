// The image resources class under the name the files here use (members in OMMPCHJADCKGIGPDKJFJPJEHHCCEOALMBBCP.NHFMOEIGABPCADBOJPHLHCKGPNKGHMANDFDB).
namespace RennoZa.GarsaRo.Common
{
    internal class AppIcons : OMMPCHJADCKGIGPDKJFJPJEHHCCEOALMBBCP.NHFMOEIGABPCADBOJPHLHCKGPNKGHMANDFDB
    {
    }
}
