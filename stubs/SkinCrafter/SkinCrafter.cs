/*
 * Stand-in for the SkinCrafter skin engine (DMSoft.SkinCrafter), which draws the program's
 * windows from .skf skin files. This one draws no skin: the windows keep the plain Windows Forms
 * look. It keeps what it is told (the skin file, when the file exists, and the windows left
 * undecorated) and never throws, also not for a missing skin file.
 */
using System.Collections.Generic;
using System.IO;

namespace DMSoft
{
    public class SkinCrafter
    {
        private static bool initialised;

        private string licensee;
        private bool decorate;
        private string skinFile;
        private List<int> undecorated = new List<int>();
        private bool applied;

        public static void Init()
        {
            initialised = true;
        }

        public void InitLicenKeys(string user, string company, string email, string key)
        {
            licensee = user;
        }

        public void InitDecoration(bool decorate)
        {
            this.decorate = decorate;
        }

        /// <summary>
        /// Returns whether the skin file exists; a missing one leaves no skin loaded.
        /// </summary>
        public bool LoadSkinFromFile(string path)
        {
            skinFile = File.Exists(path) ? path : null;
            return skinFile != null;
        }

        public void DoNotDecorate(int windowHandle)
        {
            undecorated.Add(windowHandle);
        }

        /// <summary>
        /// Returns whether a skin was loaded to apply; nothing is drawn either way.
        /// </summary>
        public bool ApplySkin()
        {
            applied = initialised && skinFile != null;
            return applied;
        }
    }
}
