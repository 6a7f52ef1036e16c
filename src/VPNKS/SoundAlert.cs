using System;
using System.IO;
using System.Media;

namespace VPNKS
{
    public static class SoundAlert
    {
        private static int volume;

        public static void SetVolume(int level) // 0 (off) to 10
        {
            volume = level;
        }

        public static void Play() // the VPN alert, at the set volume
        {
            if (volume == 0)
                return;
            // Works on a copy so the scaling never alters the resource bytes.
            byte[] wave = (byte[])Properties.Resources.alert.Clone();
            for (int i = 44; i + 1 < wave.Length; i += 2) // 16-bit PCM samples after the 44-byte header
            {
                // Dividing by 10 only shrinks samples, so nothing overflows; for example, -20000
                // at level 5 becomes -10000, written low byte first.
                int sample = BitConverter.ToInt16(wave, i) * volume / 10;
                wave[i] = (byte)sample;
                wave[i + 1] = (byte)(sample >> 8);
            }
            new SoundPlayer(new MemoryStream(wave)).Play();
        }
    }
}
