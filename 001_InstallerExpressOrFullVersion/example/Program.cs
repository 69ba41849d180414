/*
 * Does InstallUtil's part and no more: Mono's installutil never sets Installer.Context, so this
 * creates VersionInstaller, gives it the command line's key=value arguments as its context
 * (for example link=URL TARGETDIR=folder/) and calls Install.
 */
using System.Collections;
using System.Configuration.Install;

namespace InstallerExpressOrFullVersion
{
    static class Program
    {
        static void Main(string[] args)
        {
            VersionInstaller installer = new VersionInstaller();
            installer.Context = new InstallContext(null, args);
            installer.Install(new Hashtable());
        }
    }
}
