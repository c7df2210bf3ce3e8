using System;
using System.Runtime.InteropServices;
using System.Text;

namespace WelroLia
{
    /// <summary>
    /// Class used to determine if running UWP
    /// </summary>
    public class CurrentPackage
    {
        /// <summary>
        /// The appmodel error no package
        /// </summary>
        const long APPMODEL_ERROR_NO_PACKAGE = 15700L;

        // https://stackoverflow.com/questions/29561211/find-if-an-application-is-uwp
        /// <summary>
        /// Gets the current package full name.
        /// </summary>
        /// <param name="packageFullNameLength">Length of the package full name.</param>
        /// <param name="packageFullName">Full name of the package.</param>
        /// <returns></returns>
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern int GetCurrentPackageFullName(
            ref int packageFullNameLength,
            StringBuilder packageFullName);

        /// <summary>
        /// True when the process runs with package identity.
        /// </summary>
        public static bool IsRunningAsUwp()
        {
            // GetCurrentPackageFullName exists only from Windows 8, so calling it on Windows 7 or
            // lower would fail to find the entry point.
            if (IsWindows7OrLower())
            {
                return false;
            }
            else
            {
                int length = 0;
                StringBuilder sb = new StringBuilder(0);
                // The first call with length 0 only asks for the required buffer size. An
                // unpackaged process gets APPMODEL_ERROR_NO_PACKAGE instead.
                GetCurrentPackageFullName(ref length, sb);

                sb = new StringBuilder(length);
                // Only APPMODEL_ERROR_NO_PACKAGE means unpackaged; any other result counts as
                // packaged.
                return !(GetCurrentPackageFullName(ref length, sb) == APPMODEL_ERROR_NO_PACKAGE);
            }
        }

        private static bool IsWindows7OrLower()
        {
            int versionMajor = System.Environment.OSVersion.Version.Major;
            int versionMinor = System.Environment.OSVersion.Version.Minor;
            // Major 6 and minor 1 give 6.1 (Windows 7); 6.2 and above pass.
            double version = versionMajor + (double)versionMinor / 10;
            return version <= 6.1;
        }
    }
}
