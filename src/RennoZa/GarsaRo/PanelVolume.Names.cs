// The volume pop-up (also VolumePanel) under the member names the call windows use.
using System;

namespace RennoZa.GarsaRo
{
    partial class PanelVolume
    {
        public event EventHandler VolumeClick { add { VolumeButtonClick += value; } remove { VolumeButtonClick -= value; } }

        /// <summary> the speaker volume 0..100 on the slider </summary>
        public int nSpeakerVol { get { return trackBarVolume.Value; } set { SetVolume(value); } }

        public void SetVolume(int volume) { trackBarVolume.Value = Math.Max(0, Math.Min(100, volume)); }

        /// <summary> the slider takes the focus; the pop-up hides itself when left alone </summary>
        public void FocusSlider()
        {
            trackBarVolume.Focus();
            StartHideTimer();
        }

        public void Activate() { FocusSlider(); }
    }

    partial class VolumeChangedEventArgs
    {
        public int GetVolume() { return volume; }
        public int GetLevel() { return volume; }
    }
}
