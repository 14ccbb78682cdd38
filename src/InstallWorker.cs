using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace PreviewIndSetup {
    /// <summary>
    /// Installs the preview plugins embedded in the exe into the InDesign versions that the registry
    /// reader found.
    /// </summary>
    public class InstallWorker {
        private RegistryReader registryReader;
        private Boolean haveError;

        public InstallWorker() {
            registryReader = new RegistryReader();
        }

        public RegistryReader getRegistryReader() {
            return registryReader;
        }

        /// <summary>
        /// True once any UnZipPlugin has failed; it stays set for the worker's life.
        /// </summary>
        public Boolean getHaveError() {
            return haveError;
        }

        /// <summary>
        /// Unzips the plugin archive held in the resource resourceName into the Plug-Ins folder beside
        /// folder, the path of InDesign.exe, overwriting the files already there. A failure, such as
        /// a plugin locked by a running InDesign, sets the error flag.
        /// </summary>
        public void UnZipPlugin(String folder, String resourceName) {
            try {
                String pluginFolder = Path.Combine(Path.GetDirectoryName(folder), "Plug-Ins");
                byte[] archive = (byte[])Properties.Resources.ResourceManager.GetObject(resourceName);
                using (MemoryStream stream = new MemoryStream(archive)) {
                    new FastZip().ExtractZip(stream, pluginFolder, FastZip.Overwrite.Always, null, null, null, true, false);
                }
            }
            catch (Exception) {
                haveError = true;
            }
        }
    }
}
