/*
 * Names for the staging and backup subfolders and an executable file.
 */
namespace SurfingIntercomPlatformUpdate
{
    public class Contents
    {
        public const string DIR_UPGRADE = "temp";
        public const string DIR_BACK = "back";
        public const string EXE_START = "SurfingIntercomPlatform.exe";
    }
}
