// Stand-in for Foxmail, the host program, which can't be had here: it only records its own path
// under the registry value that the installed program writes, in Windows form.
using Microsoft.Win32;

static class Program
{
    static void Main()
    {
        string exe = System.Reflection.Assembly.GetExecutingAssembly().Location.Replace('/', '\\');
        Registry.SetValue(@"HKEY_CURRENT_USER\SOFTWARE\Aerofox\FoxmailPreview", "Executable", exe);
    }
}
