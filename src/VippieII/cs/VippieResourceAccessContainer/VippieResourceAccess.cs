// The image resources (Softphone.AppImages) read as properties of
// one instance, as the voice attachment panel reads them; the five recording animation frames are blank like the rest.
using System.Drawing;
using R = Softphone.AppImages;

namespace VippieII.cs.VippieResourceAccessContainer
{
    internal class VippieResourceAccess
    {
        internal static VippieResourceAccess Default { get; } = new VippieResourceAccess();

        // record button: idle, hover, pressed, and the four frames while recording
        internal Bitmap attach_record => R.attach_record();
        internal Bitmap attach_record_hover => R.attach_record_hover();
        internal Bitmap attach_record_pressed => R.attach_record_pressed();
        internal Bitmap attach_recording1 => R.attach_recording1();
        internal Bitmap attach_recording2 => R.attach_recording2();
        internal Bitmap attach_recording3 => R.attach_recording3();
        internal Bitmap attach_recording4 => R.attach_recording4();

        // send button: idle, hover, pressed
        internal Bitmap attach_send => R.attach_send();
        internal Bitmap attach_send_hover => R.attach_send_hover();
        internal Bitmap attach_send_pressed => R.attach_send_pressed();

        // the five frames of the recording animation (lblRecordAnim, 276x72)
        internal Bitmap voice_record_anim1 => Frame();
        internal Bitmap voice_record_anim2 => Frame();
        internal Bitmap voice_record_anim3 => Frame();
        internal Bitmap voice_record_anim4 => Frame();
        internal Bitmap voice_record_anim5 => Frame();

        private static Bitmap Frame() { return RennoZa.Common.BlankResourceManager.Img(276, 72); }
    }
}
