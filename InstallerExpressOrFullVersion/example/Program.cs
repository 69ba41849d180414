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
            // Mono's InstallContext(string, string[]) lowercases each whole argument, value too,
            // so the arguments are split here and their values kept as given.
            installer.Context = new InstallContext();
            foreach (string arg in args)
                installer.Context.Parameters[arg.Substring(0, arg.IndexOf('='))] = arg.Substring(arg.IndexOf('=') + 1);
            installer.Install(new Hashtable());
        }
    }
}
