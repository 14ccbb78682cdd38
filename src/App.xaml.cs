using System;
using System.Reflection;
using System.Windows;

namespace PreviewIndSetup {
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application {
        public App() {
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(resolveSharpZipLib);
        }

        /// <summary>
        /// Loads the zip library embedded in the exe when it is not found beside it.
        /// </summary>
        private Assembly resolveSharpZipLib(object sender, ResolveEventArgs args) {
            if (new AssemblyName(args.Name).Name == "ICSharpCode.SharpZipLib") {
                return Assembly.Load(PreviewIndSetup.Properties.Resources.ICSharpCode_SharpZipLib);
            }
            return null;
        }
    }
}
