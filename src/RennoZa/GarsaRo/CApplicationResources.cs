// The image resources class under the name the files here use (members in OMMPCHJADCKGIGPDKJFJPJEHHCCEOALMBBCP.NHFMOEIGABPCADBOJPHLHCKGPNKGHMANDFDB).
namespace RennoZa.GarsaRo
{
    internal class CApplicationResources : OMMPCHJADCKGIGPDKJFJPJEHHCCEOALMBBCP.NHFMOEIGABPCADBOJPHLHCKGPNKGHMANDFDB
    {
    }
}
