/*
 * Checks UnZipPlugin against fake installs built under a fresh temp folder: that it replaces an
 * existing plugin, and that one failed install sets the error flag without stopping a later one.
 */
using System;
using System.IO;
using PreviewIndSetup;
using Xunit;

namespace PreviewIndSetup.Tests {
    public class InstallWorkerTests : IDisposable {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own folder, named with
        /// a 32-digit hex Guid, which Dispose then deletes with all its contents.
        /// </summary>
        private readonly String root = Path.Combine(Path.GetTempPath(), "PreviewIndSetupTests-" + Guid.NewGuid().ToString("N"));

        public void Dispose() {
            Directory.Delete(root, true);
        }

        /// <summary>
        /// An installed version: a folder holding InDesign.exe and, unless told otherwise, Plug-Ins.
        /// Returns the path of InDesign.exe.
        /// </summary>
        private String makeInstall(String name, Boolean withPlugins) {
            String folder = Path.Combine(root, name);
            Directory.CreateDirectory(folder);
            // An empty file is enough, since UnZipPlugin uses this path only to find its
            // directory.
            File.WriteAllBytes(Path.Combine(folder, "InDesign.exe"), new byte[0]);
            if (withPlugins) {
                Directory.CreateDirectory(Path.Combine(folder, "Plug-Ins"));
            }
            return Path.Combine(folder, "InDesign.exe");
        }

        [Fact]
        public void unzipsTheNamedPluginIntoPluginsOverwritingTheOldOne() {
            String exe = makeInstall("Adobe InDesign CS5", true);
            String plugin = Path.Combine(root, "Adobe InDesign CS5", "Plug-Ins", "IDCS5Preview.pln");
            File.WriteAllText(plugin, "an older plugin");
            InstallWorker installWorker = new InstallWorker();

            installWorker.UnZipPlugin(exe, "IDCS5Preview");

            // The plugin held text before the call, so a zero length passes only if the extracted
            // copy replaced it.
            Assert.Equal(0, new FileInfo(plugin).Length);
            Assert.False(installWorker.getHaveError());
        }

        [Fact]
        public void aFailedInstallSetsTheErrorFlagForTheWorkersLife() {
            String broken = makeInstall("Adobe InDesign CS6", false);
            // A file named Plug-Ins where the folder should be makes extraction there fail, which
            // is the failure this test needs.
            File.WriteAllText(Path.Combine(root, "Adobe InDesign CS6", "Plug-Ins"), "not a folder");
            String exe = makeInstall("Adobe InDesign CC 2019", true);
            InstallWorker installWorker = new InstallWorker();

            installWorker.UnZipPlugin(broken, "IDCS6Preview");
            installWorker.UnZipPlugin(exe, "IDCC19X64Preview");

            Assert.True(installWorker.getHaveError());
            Assert.True(File.Exists(Path.Combine(root, "Adobe InDesign CC 2019", "Plug-Ins", "IDCC19X64Preview.pln")));
        }
    }
}
