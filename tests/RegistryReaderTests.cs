/*
 * Writes two InDesign version keys into HKEY_LOCAL_MACHINE, which needs rights to write there, and
 * checks that a reader built by InstallWorker returns their paths, and null for an absent version.
 */
using System;
using Microsoft.Win32;
using PreviewIndSetup;
using Xunit;

namespace PreviewIndSetup.Tests {
    public class RegistryReaderTests {
        private const String indesignKey = @"SOFTWARE\Adobe\InDesign";

        [Fact]
        public void readsTheInstallPathOfEachRegisteredVersion() {
            // The using block closes both keys once their default values are set, before the
            // reader opens them.
            using (RegistryKey cs4 = Registry.LocalMachine.CreateSubKey(indesignKey + @"\Version 6.0"))
            using (RegistryKey cc18 = Registry.LocalMachine.CreateSubKey(indesignKey + @"\Version 13.0")) {
                cs4.SetValue("", @"C:\Apps\Adobe InDesign CS4\InDesign.exe");
                cc18.SetValue("", @"C:\Apps\Adobe InDesign CC 2018\InDesign.exe");
            }
            try {
                RegistryReader reader = new InstallWorker().getRegistryReader();

                Assert.Equal(@"C:\Apps\Adobe InDesign CS4\InDesign.exe", reader.getIndCS4Folder());
                Assert.Equal(@"C:\Apps\Adobe InDesign CC 2018\InDesign.exe", reader.getIndCC18Folder());
                Assert.Null(reader.getIndCS6Folder());
            }
            finally {
                // Runs even when an assertion fails, removing the two version keys this test
                // created.
                Registry.LocalMachine.DeleteSubKeyTree(indesignKey + @"\Version 6.0");
                Registry.LocalMachine.DeleteSubKeyTree(indesignKey + @"\Version 13.0");
            }
        }
    }
}
