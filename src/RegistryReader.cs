/*
 * Looks up, in HKEY_LOCAL_MACHINE, the install of each of a fixed set of InDesign versions and
 * holds the answers in fields that callers read through getters. All registry access happens in
 * the constructor through readInstallPath, so installs or removals after construction are not
 * seen. The CS5 and CS5.5 fields can also be replaced through setters, which overwrite what the
 * registry gave.
 */
using System;
using Microsoft.Win32;

namespace PreviewIndSetup {
    /// <summary>
    /// Reads the InDesign.exe path of each installed InDesign version from the registry, once, when it
    /// is created. A version that is not installed has a null path.
    /// </summary>
    public class RegistryReader {
        /// <summary>
        /// Despite the Folder suffix, each field holds what readInstallPath returned, the full
        /// InDesign.exe path, so callers take its directory themselves, as UnZipPlugin does with
        /// Path.GetDirectoryName.
        /// </summary>
        private String indCS4Folder;
        private String indCS5Folder;
        private String indCS55Folder;
        private String indCS6Folder;
        private String indCCFolder;
        private String indCCx64Folder;
        private String indCC14Folder;
        private String indCC14x64Folder;
        private String indCC15Folder;
        private String indCC15x64Folder;
        private String indCC17Folder;
        private String indCC17x64Folder;
        private String indCC18Folder;
        private String indCC18x64Folder;
        private String indCC19Folder;
        private String indCC19x64Folder;
        private String indCC20x64Folder;
        private String indCC21x64Folder;

        public RegistryReader() {
            // Versions 6.0 to 8.0 are read only in the 32-bit view, 9.0 to 14.0 in both views into
            // separate fields, and 15.0 and 16.0 only in the 64-bit view; for example, a
            // 64-bit-only install of version 13.0 leaves indCC18Folder null and sets
            // indCC18x64Folder.
            indCS4Folder = readInstallPath("6.0", RegistryView.Registry32);
            indCS5Folder = readInstallPath("7.0", RegistryView.Registry32);
            indCS55Folder = readInstallPath("7.5", RegistryView.Registry32);
            indCS6Folder = readInstallPath("8.0", RegistryView.Registry32);
            indCCFolder = readInstallPath("9.0", RegistryView.Registry32);
            // On 64-bit Windows the two views are separate registry trees, so one version number
            // can yield a different path, or null, in each.
            indCCx64Folder = readInstallPath("9.0", RegistryView.Registry64);
            indCC14Folder = readInstallPath("10.0", RegistryView.Registry32);
            indCC14x64Folder = readInstallPath("10.0", RegistryView.Registry64);
            indCC15Folder = readInstallPath("11.0", RegistryView.Registry32);
            indCC15x64Folder = readInstallPath("11.0", RegistryView.Registry64);
            indCC17Folder = readInstallPath("12.0", RegistryView.Registry32);
            indCC17x64Folder = readInstallPath("12.0", RegistryView.Registry64);
            indCC18Folder = readInstallPath("13.0", RegistryView.Registry32);
            indCC18x64Folder = readInstallPath("13.0", RegistryView.Registry64);
            indCC19Folder = readInstallPath("14.0", RegistryView.Registry32);
            indCC19x64Folder = readInstallPath("14.0", RegistryView.Registry64);
            indCC20x64Folder = readInstallPath("15.0", RegistryView.Registry64);
            indCC21x64Folder = readInstallPath("16.0", RegistryView.Registry64);
        }

        /// <summary>
        /// The default value of HKEY_LOCAL_MACHINE\SOFTWARE\Adobe\InDesign\Version &lt;version&gt; in the given
        /// view: the full path of that version's InDesign.exe, or null when the key or value is missing.
        /// </summary>
        private static String readInstallPath(String version, RegistryView view) {
            // Opening the base key with an explicit view reads the tree that was asked for,
            // whatever the bitness of this process; using accepts a null key from OpenSubKey and
            // simply skips disposing it.
            using (RegistryKey baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, view))
            using (RegistryKey key = baseKey.OpenSubKey(@"SOFTWARE\Adobe\InDesign\Version " + version)) {
                // The empty name selects the key's default value, and the as cast turns a missing
                // or non-string value, such as a DWORD, into null instead of throwing, so the
                // result is always a string or null.
                return key == null ? null : key.GetValue("") as String;
            }
        }

        public String getIndCS4Folder() {
            return indCS4Folder;
        }

        public String getIndCS5Folder() {
            return indCS5Folder;
        }

        /// <summary>
        /// Overwrites the registry result for CS5; CS5.5 is the only other version with a setter.
        /// </summary>
        public void setIndCS5Folder(String folder) {
            indCS5Folder = folder;
        }

        public String getIndCS55Folder() {
            return indCS55Folder;
        }

        public void setIndCS55Folder(String folder) {
            indCS55Folder = folder;
        }

        public String getIndCS6Folder() {
            return indCS6Folder;
        }

        public String getIndCCFolder() {
            return indCCFolder;
        }

        public String getIndCCx64Folder() {
            return indCCx64Folder;
        }

        public String getIndCC14Folder() {
            return indCC14Folder;
        }

        public String getIndCC14x64Folder() {
            return indCC14x64Folder;
        }

        public String getIndCC15Folder() {
            return indCC15Folder;
        }

        public String getIndCC15x64Folder() {
            return indCC15x64Folder;
        }

        public String getIndCC17Folder() {
            return indCC17Folder;
        }

        public String getIndCC17x64Folder() {
            return indCC17x64Folder;
        }

        public String getIndCC18Folder() {
            return indCC18Folder;
        }

        public String getIndCC18x64Folder() {
            return indCC18x64Folder;
        }

        public String getIndCC19Folder() {
            return indCC19Folder;
        }

        public String getIndCC19x64Folder() {
            return indCC19x64Folder;
        }

        public String getIndCC20x64Folder() {
            return indCC20x64Folder;
        }

        public String getIndCC21x64Folder() {
            return indCC21x64Folder;
        }
    }
}
