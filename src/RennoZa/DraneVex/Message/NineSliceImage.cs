// The image resources class under the name the files here use (members in OMMPCHJADCKGIGPDKJFJPJEHHCCEOALMBBCP.NHFMOEIGABPCADBOJPHLHCKGPNKGHMANDFDB).
namespace RennoZa.DraneVex.Message
{
    internal class NineSliceImage : OMMPCHJADCKGIGPDKJFJPJEHHCCEOALMBBCP.NHFMOEIGABPCADBOJPHLHCKGPNKGHMANDFDB
    {
    }
}
