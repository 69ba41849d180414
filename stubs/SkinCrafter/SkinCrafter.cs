/*
 * Stand-in for the SkinCrafter skin engine (DMSoft.SkinCrafter), which draws the program's
 * windows from .skf skin files. This one draws no skin: the windows keep the plain Windows Forms
 * look, and its calls do nothing and never throw, also not for a missing skin file.
 */
namespace DMSoft
{
    public class SkinCrafter
    {
        public static void Init() { }

        public void InitLicenKeys(string user, string company, string email, string key) { }

        public void InitDecoration(bool decorate) { }

        public void LoadSkinFromFile(string path) { }

        public void DoNotDecorate(int windowHandle) { }

        public void ApplySkin() { }
    }
}
