// Stand-in for the global Windows keyboard hook library (SetWindowsHookEx), which Mono cannot
// install. It holds the two members the console calls: the constructor and UnInstallHook(); no
// hook is ever installed, so there is nothing to remove and no key event is raised.
namespace KeyboardHook
{
    public class Callanor_Hook
    {
        public void UnInstallHook()
        {
        }
    }
}
