/*
 * Plays short scan-feedback sounds through the Windows winmm PlaySound call. Each public method
 * builds a WAV path under a Sound folder in the current working directory. The sound plays
 * asynchronously, and only if the file exists, so a missing file is skipped without error.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace WinPos.Common
{
    public class SoundUtil
    {
        /// <summary>
        /// SND_FILENAME makes the first argument a file path, and SND_ASYNC returns at once instead
        /// of waiting for the sound to end, so scanning is not blocked.
        /// </summary>
        private const int SND_FILENAME = 0x00020000;
        private const int SND_ASYNC = 0x0001;

        /// <summary>
        /// hModule is passed as 0 because the sounds come from files rather than resources. The
        /// return value is ignored.
        /// </summary>
        [DllImport("winmm.dll")]
        private static extern int PlaySound(String lpszName, int hModule, int dwFlags);

        public static void ScanOk()
        {
            // The path depends on the process's current directory, which can differ from the
            // executable's folder.
            String p = Directory.GetCurrentDirectory() + "\\Sound\\blip1.wav";
            if (File.Exists(p))
                PlaySound(p, 0, (SND_FILENAME | SND_ASYNC));
        }

        public static void ScanBvOk()
        {
            String p = Directory.GetCurrentDirectory() + "\\Sound\\beep-bv.wav";
            if (File.Exists(p))
                PlaySound(p, 0, (SND_FILENAME | SND_ASYNC));
        }

        public static void ScanDropOffOk()
        {
            String p = Directory.GetCurrentDirectory() + "\\Sound\\beep-dropoff.wav";
            if (File.Exists(p))
                PlaySound(p, 0, (SND_FILENAME | SND_ASYNC));
        }

        public static void ScanFalse()
        {
            String p = Directory.GetCurrentDirectory() + "\\Sound\\boing.wav";
            if (File.Exists(p))
                PlaySound(p, 0, (SND_FILENAME | SND_ASYNC));
        }

        public static void ScanDuplicate()
        {
            String p = Directory.GetCurrentDirectory() + "\\Sound\\beep.wav";
            if (File.Exists(p))
                PlaySound(p, 0, (SND_FILENAME | SND_ASYNC));
        }

        public static void ScanBlockSop()
        {
            String p = Directory.GetCurrentDirectory() + "\\Sound\\bell.wav";
            if (File.Exists(p))
                PlaySound(p, 0, (SND_FILENAME | SND_ASYNC));
        }
    }
}
