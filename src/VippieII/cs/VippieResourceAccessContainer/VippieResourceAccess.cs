// The image resources (OMMPCHJADCKGIGPDKJFJPJEHHCCEOALMBBCP.NHFMOEIGABPCADBOJPHLHCKGPNKGHMANDFDB) read as properties of
// one instance, as the voice attachment panel reads them; the five recording animation frames are blank like the rest.
using System.Drawing;
using R = OMMPCHJADCKGIGPDKJFJPJEHHCCEOALMBBCP.NHFMOEIGABPCADBOJPHLHCKGPNKGHMANDFDB;

namespace VippieII.cs.VippieResourceAccessContainer
{
    internal class VippieResourceAccess
    {
        internal static VippieResourceAccess Default { get; } = new VippieResourceAccess();

        // record button: idle, hover, pressed, and the four frames while recording
        internal Bitmap BBBLBCGMFMIAIIAAFJAHIDHODMAOLOCHCPOA => R.BBBLBCGMFMIAIIAAFJAHIDHODMAOLOCHCPOA();
        internal Bitmap NEFGEDAIFHJBGONBKBEBOJPGODCOFGLIBNDH => R.NEFGEDAIFHJBGONBKBEBOJPGODCOFGLIBNDH();
        internal Bitmap GBFLKFPCBCBGJANEPMGDGNPCFELNOCGIPLPG => R.GBFLKFPCBCBGJANEPMGDGNPCFELNOCGIPLPG();
        internal Bitmap MHMLKDIPICBKCJHDHPNKGHHPEILDGMEODHPB => R.MHMLKDIPICBKCJHDHPNKGHHPEILDGMEODHPB();
        internal Bitmap PIEBEFOCJGIFDODAFKMBNILBDIJDBPJNGEKE => R.PIEBEFOCJGIFDODAFKMBNILBDIJDBPJNGEKE();
        internal Bitmap KIMHGALINLMBFGDDCJNMIDOCBHPFGLEDFFJH => R.KIMHGALINLMBFGDDCJNMIDOCBHPFGLEDFFJH();
        internal Bitmap DCBABHEHLIKNFOOPJGOKIBDNOAMIOGLAMCAO => R.DCBABHEHLIKNFOOPJGOKIBDNOAMIOGLAMCAO();

        // send button: idle, hover, pressed
        internal Bitmap AHLLPMPBNIOOAEBMOJHDLGABLOMADIIEIEHM => R.AHLLPMPBNIOOAEBMOJHDLGABLOMADIIEIEHM();
        internal Bitmap NBHJKKGDBGKJOMJGBBELHGKKEJPAMILBDELM => R.NBHJKKGDBGKJOMJGBBELHGKKEJPAMILBDELM();
        internal Bitmap MOHJCCCFNMFNPPDCEIBFOKDGMNECNAKDCHPF => R.MOHJCCCFNMFNPPDCEIBFOKDGMNECNAKDCHPF();

        // the five frames of the recording animation (lblRecordAnim, 276x72)
        internal Bitmap KPKKKALNIFPABGPEIHMFKOMDOJMNFCJGHCPF => Frame();
        internal Bitmap KNEANDFHFHFPLPDJMOHMDBMDMMBFJEANCBKA => Frame();
        internal Bitmap KHGJPGOLEPCJIOOBFKJGPCFMIDFBEONPBAJD => Frame();
        internal Bitmap EILCMOEOPADAEKCOLKCALEGKNMNOOMKDIHAK => Frame();
        internal Bitmap LNKCJBNEEDOAAIJOJDJIFJNPFGLNFGAOLGDJ => Frame();

        private static Bitmap Frame() { return RennoZa.Common.BlankResourceManager.Img(276, 72); }
    }
}
