/*
 * Plays one of four feedback sounds from the Sound folder under the working directory, chosen by a
 * case-insensitive mode name.
 */
using DropoffOnCounter.Models;
using System;
using System.IO;
using System.Media;
using System.Windows.Forms;

namespace DropoffOnCounter.Helpers
{
    class SoundHelper
    {
        public void PlaySound(string mode)
        {
            var file = string.Empty;
            switch (mode.ToUpper())
            {
                case "OK":
                    file = "blip1.wav";
                    break;
                case "FAIL":
                    file = "boing.wav";
                    break;
                case "DROPOK":
                    file = "CARTPOP.wav";
                    break;
                case "DROPFAIL":
                    file = "LOWSPIN.wav";
                    break;
            }
            // An unrecognised mode leaves file empty, so the path names the Sound folder itself
            // instead of a .wav file.
            var soundPath = Directory.GetCurrentDirectory() + @"\Sound\" + file;

            using (SoundPlayer player = new SoundPlayer(soundPath))
            {
                player.Play();
            }

        }
    }
}
