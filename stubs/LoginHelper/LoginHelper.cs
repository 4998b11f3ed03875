// Stand-in for a.dll, the licensing helper that ships beside the add-in and can't be had here.
// Apply writes a licence request naming this machine; CheckLoginLicense stands in for a check
// that has no key here, so it always refuses.
using System;
using System.IO;

namespace RiverwayHelper
{
    public static class LoginHelper
    {
        public static bool Apply(string path)
        {
            try
            {
                File.WriteAllText(path, "machine=" + Environment.MachineName + Environment.NewLine
                    + "user=" + Environment.UserName + Environment.NewLine);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool CheckLoginLicense(string path)
        {
            return false;
        }
    }
}
