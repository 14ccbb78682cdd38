/*
 * Drives a multi-tab installer window that copies preview plugin packages into the detected host
 * application versions. Entering tab 1 first sets the install label from the checkbox state, then
 * disables each version whose folder the worker's registry reader cannot supply, then reports when
 * no version is left. Clicking any of the install controls unpacks the package for every checked
 * version into that version's folder. It also starts a timer that grows a progress rectangle and
 * moves to tab 2 once the rectangle is full. Most other handlers only recolor the welcome, exit
 * and install rectangles on hover, switch tabs, drag the window or shut the application down.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Threading;

namespace PreviewIndSetup {
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window {
        /// <summary>
        /// One worker serves the whole window. Its registry reader holds the install paths that
        /// checkProducts may rewrite and copyFiles later reads. Its error flag is checked once,
        /// after all unzips.
        /// </summary>
        private InstallWorker installWorker;
        /// <summary>
        /// Drives the progress animation started by copyFiles; each tick runs on the window's
        /// dispatcher thread and stops itself once the bar is full.
        /// </summary>
        private DispatcherTimer timer;

        /// <summary>
        /// Sets the fixed label texts, creates the single worker that later steps share, and sets
        /// up the timer without starting it.
        /// </summary>
        public MainWindow() {
            InitializeComponent();
            rightLabel.Content = "© 2015-2020 Contoso Software Ltd.\nAll rights reserved.";
            finLabel.Content = "The preview plugins have been\n installed succesfully";
             
            //Initialize variables
            installWorker = new InstallWorker();
            timer = new DispatcherTimer();
            timer.Tick += new EventHandler(dispatcherTimer_Tick);
            // TimeSpan(days, hours, minutes, seconds, milliseconds), so ticks are requested every
            // 1 ms.
            timer.Interval = new TimeSpan(0, 0, 0, 0, 1);
        }

        /// <summary>
        /// Widens progressRect by 2 units per tick until it is at least as wide as instRect. For
        /// example, from width 0 against an instRect width of 200 this takes 100 ticks. An odd
        /// target width is passed by 1, because the loop stops only once the width is no longer
        /// smaller.
        /// </summary>
        private void dispatcherTimer_Tick(object sender, EventArgs e) {
            if (progressRect.Width < instRect.Width) {
                progressRect.Width = progressRect.Width + 2;
            }
            else {
                // Switching to tab 2 shows the finish page, whose label copyFiles may already have
                // replaced with the error text.
                tabControl1.SelectedIndex = 2;
                timer.Stop();
            }
        }

        /// <summary>
        /// Check if an indesign is installed and if not: disable checkbox
        /// </summary>
        private void checkProducts() {
            // Each block below has the same shape: a null folder from the registry reader disables
            // that version's checkbox, changes its text to a missing notice and greys it out.
            // Nothing in this method re-enables a checkbox except the CS5/CS5.5 branches at the
            // end, so a version disabled on one visit to tab 1 stays disabled on later visits.
            if (installWorker.getRegistryReader().getIndCS4Folder() == null) {
                checkIndCS4.IsEnabled = false;
                checkIndCS4.Content = "InDesign CS4 is missing on this computer";
                // This grey is the disabled look; the CS5/CS5.5 branches below use #FFF4F4F4 to
                // restore the enabled look.
                checkIndCS4.Foreground = (Brush)new BrushConverter().ConvertFromString("#FFCAC8C8");
            }
            if (installWorker.getRegistryReader().getIndCS5Folder() == null) {
                checkIndCS5.IsEnabled = false;
                checkIndCS5.Content = "InDesign CS5 is missing on this computer";
                checkIndCS5.Foreground = (Brush)new BrushConverter().ConvertFromString("#FFCAC8C8");
            }
            if (installWorker.getRegistryReader().getIndCS55Folder() == null) {
                checkIndCS55.IsEnabled = false;
                checkIndCS55.Content = "InDesign CS5.5 is missing on this computer";
                checkIndCS55.Foreground = (Brush)new BrushConverter().ConvertFromString("#FFCAC8C8");
            }
            if (installWorker.getRegistryReader().getIndCS6Folder() == null) {
                checkIndCS6.IsEnabled = false;
                checkIndCS6.Content = "InDesign CS6 is missing on this computer";
                checkIndCS6.Foreground = (Brush)new BrushConverter().ConvertFromString("#FFCAC8C8");
            }
            if (installWorker.getRegistryReader().getIndCCFolder() == null) {
                checkIndCC.IsEnabled = false;
                checkIndCC.Content = "InDesign CC is missing on this computer";
                checkIndCC.Foreground = (Brush)new BrushConverter().ConvertFromString("#FFCAC8C8");
            }
            if (installWorker.getRegistryReader().getIndCCx64Folder() == null) {
                checkIndCCx64.IsEnabled = false;
                checkIndCCx64.Content = "InDesign CC x64 is missing on this computer";
                checkIndCCx64.Foreground = (Brush)new BrushConverter().ConvertFromString("#FFCAC8C8");
            }
            if (installWorker.getRegistryReader().getIndCC14Folder() == null) {
                checkIndCC14.IsEnabled = false;
                checkIndCC14.Content = "InDesign CC 2014 is missing on this computer";
                checkIndCC14.Foreground = (Brush)new BrushConverter().ConvertFromString("#FFCAC8C8");
            }
            if (installWorker.getRegistryReader().getIndCC14x64Folder() == null) {
                checkIndCC14x64.IsEnabled = false;
                checkIndCC14x64.Content = "InDesign CC 2014 x64 is missing on this computer";
                checkIndCC14x64.Foreground = (Brush)new BrushConverter().ConvertFromString("#FFCAC8C8");
            }
            if (installWorker.getRegistryReader().getIndCC15Folder() == null) {
                checkIndCC15.IsEnabled = false;
                checkIndCC15.Content = "InDesign CC 2015 is missing on this computer";
                checkIndCC15.Foreground = (Brush)new BrushConverter().ConvertFromString("#FFCAC8C8");
            }
            if (installWorker.getRegistryReader().getIndCC15x64Folder() == null) {
                checkIndCC15x64.IsEnabled = false;
                checkIndCC15x64.Content = "InDesign CC 2015 x64 is missing on this computer";
                checkIndCC15x64.Foreground = (Brush)new BrushConverter().ConvertFromString("#FFCAC8C8");
            }
            if (installWorker.getRegistryReader().getIndCC17Folder() == null) {
                checkIndCC17.IsEnabled = false;
                checkIndCC17.Content = "InDesign CC 2017 is missing on this computer";
                checkIndCC17.Foreground = (Brush)new BrushConverter().ConvertFromString("#FFCAC8C8");
            }
            if (installWorker.getRegistryReader().getIndCC17x64Folder() == null) {
                checkIndCC17x64.IsEnabled = false;
                checkIndCC17x64.Content = "InDesign CC 2017 x64 is missing on this computer";
                checkIndCC17x64.Foreground = (Brush)new BrushConverter().ConvertFromString("#FFCAC8C8");
            }
            if (installWorker.getRegistryReader().getIndCC18Folder() == null) {
                checkIndCC18.IsEnabled = false;
                checkIndCC18.Content = "InDesign CC 2018 is missing on this computer";
                checkIndCC18.Foreground = (Brush)new BrushConverter().ConvertFromString("#FFCAC8C8");
            }
            if (installWorker.getRegistryReader().getIndCC18x64Folder() == null) {
                checkIndCC18x64.IsEnabled = false;
                checkIndCC18x64.Content = "InDesign CC 2018 x64 is missing on this computer";
                checkIndCC18x64.Foreground = (Brush)new BrushConverter().ConvertFromString("#FFCAC8C8");
            }
            if (installWorker.getRegistryReader().getIndCC19Folder() == null) {
                checkIndCC19.IsEnabled = false;
                checkIndCC19.Content = "InDesign CC 2019 is missing on this computer";
                checkIndCC19.Foreground = (Brush)new BrushConverter().ConvertFromString("#FFCAC8C8");
            }
            if (installWorker.getRegistryReader().getIndCC19x64Folder() == null) {
                checkIndCC19x64.IsEnabled = false;
                checkIndCC19x64.Content = "InDesign CC 2019 x64 is missing on this computer";
                checkIndCC19x64.Foreground = (Brush)new BrushConverter().ConvertFromString("#FFCAC8C8");
            }
            if (installWorker.getRegistryReader().getIndCC20x64Folder() == null) {
                checkIndCC20x64.IsEnabled = false;
                checkIndCC20x64.Content = "InDesign CC 2020 x64 is missing on this computer";
                checkIndCC20x64.Foreground = (Brush)new BrushConverter().ConvertFromString("#FFCAC8C8");
            }
            if (installWorker.getRegistryReader().getIndCC21x64Folder() == null) {
                checkIndCC21x64.IsEnabled = false;
                checkIndCC21x64.Content = "InDesign CC 2021 x64 is missing on this computer";
                checkIndCC21x64.Foreground = (Brush)new BrushConverter().ConvertFromString("#FFCAC8C8");
            }

            // Check for CS5 and CS55 path
            if ((installWorker.getRegistryReader().getIndCS5Folder() != null) && (installWorker.getRegistryReader().getIndCS55Folder() != null)){
                // When the reader reports the same path for CS5 and CS5.5, that path is treated as
                // belonging to CS5.5, so CS5 is disabled here and may be re-enabled by the probe
                // below.
                if (installWorker.getRegistryReader().getIndCS5Folder().Equals(installWorker.getRegistryReader().getIndCS55Folder())) {
                    checkIndCS5.IsEnabled = false;
                    checkIndCS5.Content = "InDesign CS5 is missing on this computer";
                    checkIndCS5.Foreground = (Brush)new BrushConverter().ConvertFromString("#FFCAC8C8");
                }
            }
            // Looks for a second install next to the stored CS5 path and rewrites the reader's
            // path when it finds one; copyFiles later unzips into whatever path the reader holds.
            // The stored value is handled as a file path, since GetDirectoryName is applied to it
            // twice and the rewritten value ends in the executable name.
            if (installWorker.getRegistryReader().getIndCS5Folder() != null) {
                // Throws if the stored path has no directory part, because GetDirectoryName then
                // returns null and Contains is called on it.
                String dir = System.IO.Path.GetDirectoryName(installWorker.getRegistryReader().getIndCS5Folder());
                if (dir.Contains("CS5.5")) { // If CS5 and CS55 path are the same, then selected path is CS5.5
                    // Example: a CS5 path of D:\Apps\Pkg CS5.5\app.exe gives dir D:\Apps\Pkg
                    // CS5.5. Its parent is D:\Apps, and the sibling CS5 Plug-Ins folder is tested
                    // under that parent.
                    if (System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(dir) + "\\Adobe InDesign CS5\\Plug-Ins")) {
                        checkIndCS5.IsEnabled = true;
                        checkIndCS5.Content = "Preview for InDesign CS5";
                        checkIndCS5.Foreground = (Brush)new BrushConverter().ConvertFromString("#FFF4F4F4");

                        // Points the CS5 entry at the sibling folder's executable, so the CS5
                        // package is not unpacked into the CS5.5 install.
                        installWorker.getRegistryReader().setIndCS5Folder(System.IO.Path.GetDirectoryName(dir) + "\\Adobe InDesign CS5\\InDesign.exe");
                    }
                }
                else {
                    // The CS5 folder's name has no CS5.5 in it, so the sibling CS5.5 folder is
                    // probed instead. If it is found, the CS5.5 checkbox is enabled and its path
                    // is set even if its own registry lookup returned null.
                    if (System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(dir) + "\\Adobe InDesign CS5.5\\Plug-Ins")) {
                        checkIndCS55.IsEnabled = true;
                        checkIndCS55.Content = "Preview for InDesign CS5.5 [PDF]";
                        checkIndCS55.Foreground = (Brush)new BrushConverter().ConvertFromString("#FFF4F4F4");

                        // The CS5.5 path now comes from the CS5 path's parent folder, not from its
                        // own registry value.
                        installWorker.getRegistryReader().setIndCS55Folder(System.IO.Path.GetDirectoryName(dir) + "\\Adobe InDesign CS5.5\\InDesign.exe"); 
                    }
                }
            }
        }

        /// <summary>
        /// Returns true as soon as the first checked box is met; the else-if chain gives the same
        /// result as OR-ing every box. IsChecked is a nullable bool, so an indeterminate (null) box
        /// counts as unchecked.
        /// </summary>
        private Boolean isSelectProducts() {
            Boolean result = false;
            if (checkIndCS4.IsChecked == true) {
                result = true;
            }
            else if (checkIndCS5.IsChecked == true) {
                result = true;
            }
            else if (checkIndCS55.IsChecked == true) {
                result = true;
            }
            else if (checkIndCS6.IsChecked == true) {
                result = true;
            }
            else if (checkIndCC.IsChecked == true) {
                result = true;
            }
            else if (checkIndCCx64.IsChecked == true) {
                result = true;
            }
            else if (checkIndCC14.IsChecked == true) {
                result = true;
            }
            else if (checkIndCC14x64.IsChecked == true) {
                result = true;
            }
            else if (checkIndCC15.IsChecked == true) {
                result = true;
            }
            else if (checkIndCC15x64.IsChecked == true) {
                result = true;
            }
            else if (checkIndCC17.IsChecked == true) {
                result = true;
            }
            else if (checkIndCC17x64.IsChecked == true) {
                result = true;
            }
            else if (checkIndCC18.IsChecked == true) {
                result = true;
            }
            else if (checkIndCC18x64.IsChecked == true) {
                result = true;
            }
            else if (checkIndCC19.IsChecked == true) {
                result = true;
            }
            else if (checkIndCC19x64.IsChecked == true) {
                result = true;
            }
            else if (checkIndCC20x64.IsChecked == true) {
                result = true;
            }
            else if (checkIndCC21x64.IsChecked == true) {
                result = true;
            }
            // False when no box is checked; the install and hover handlers then do nothing.
            return result;
        }

        /// <summary>
        /// Only changes the install label; it does not block installing. It must run after
        /// checkProducts, because it reads the IsEnabled states that checkProducts sets.
        /// </summary>
        private void isIndesign() {
            if (!(checkIndCS4.IsEnabled ||
                checkIndCS5.IsEnabled ||
                checkIndCS55.IsEnabled ||
                checkIndCS6.IsEnabled ||
                checkIndCC.IsEnabled ||
                checkIndCCx64.IsEnabled ||
                checkIndCC14.IsEnabled ||
                checkIndCC14x64.IsEnabled ||
                checkIndCC15.IsEnabled ||
                checkIndCC15x64.IsEnabled ||
                checkIndCC17.IsEnabled ||
                checkIndCC17x64.IsEnabled ||
                checkIndCC18.IsEnabled ||
                checkIndCC18x64.IsEnabled ||
                checkIndCC19.IsEnabled ||
                checkIndCC19x64.IsEnabled ||
                checkIndCC20x64.IsEnabled ||
                checkIndCC21x64.IsEnabled
                )) {
                    // Reached only when all 18 checkboxes are disabled; otherwise the label keeps
                    // the text set by checkSelectedPlugins.
                    instLabel.Content = "InDesigns are missing!";                
            }
        }

        /// <summary>
        /// Call Install routine for selected products
        /// </summary>
        private void copyFiles() {
            // Starts the progress animation before the unzips. The tick handler runs on this same
            // dispatcher thread, so ticks are handled between other UI work, not during these
            // synchronous calls.
            timer.Start();

            // Each checked box unpacks one named package into the folder the registry reader holds
            // for that version, including any path checkProducts rewrote. Boxes are handled
            // independently, so several versions can be installed in one click.
            if (checkIndCS4.IsChecked == true) {
                installWorker.UnZipPlugin(installWorker.getRegistryReader().getIndCS4Folder(), "IDCS4Preview");
            }
            if (checkIndCS5.IsChecked == true) {
                installWorker.UnZipPlugin(installWorker.getRegistryReader().getIndCS5Folder(), "IDCS5Preview");
            }
            if (checkIndCS55.IsChecked == true) {
                installWorker.UnZipPlugin(installWorker.getRegistryReader().getIndCS55Folder(), "IDCS55Preview");
            }
            if (checkIndCS6.IsChecked == true) {
                installWorker.UnZipPlugin(installWorker.getRegistryReader().getIndCS6Folder(), "IDCS6Preview");
            }
            if (checkIndCC.IsChecked == true) {
                installWorker.UnZipPlugin(installWorker.getRegistryReader().getIndCCFolder(), "IDCCPreview");
            }
            if (checkIndCCx64.IsChecked == true) {
                installWorker.UnZipPlugin(installWorker.getRegistryReader().getIndCCx64Folder(), "IDCCX64Preview");
            }
            if (checkIndCC14.IsChecked == true) {
                installWorker.UnZipPlugin(installWorker.getRegistryReader().getIndCC14Folder(), "IDCC14Preview");
            }
            if (checkIndCC14x64.IsChecked == true) {               
                installWorker.UnZipPlugin(installWorker.getRegistryReader().getIndCC14x64Folder(), "IDCC14X64Preview");
            }
            if (checkIndCC15.IsChecked == true) {
                installWorker.UnZipPlugin(installWorker.getRegistryReader().getIndCC15Folder(), "IDCC15Preview");
            }
            if (checkIndCC15x64.IsChecked == true) {
                installWorker.UnZipPlugin(installWorker.getRegistryReader().getIndCC15x64Folder(), "IDCC15X64Preview");
            }
            if (checkIndCC17.IsChecked == true) {
                installWorker.UnZipPlugin(installWorker.getRegistryReader().getIndCC17Folder(), "IDCC17Preview");
            }
            if (checkIndCC17x64.IsChecked == true) {
                installWorker.UnZipPlugin(installWorker.getRegistryReader().getIndCC17x64Folder(), "IDCC17X64Preview");
            }
            if (checkIndCC18.IsChecked == true) {
                installWorker.UnZipPlugin(installWorker.getRegistryReader().getIndCC18Folder(), "IDCC18Preview");
            }
            if (checkIndCC18x64.IsChecked == true) {
                installWorker.UnZipPlugin(installWorker.getRegistryReader().getIndCC18x64Folder(), "IDCC18X64Preview");
            }
            if (checkIndCC19.IsChecked == true) {
                installWorker.UnZipPlugin(installWorker.getRegistryReader().getIndCC19Folder(), "IDCC19Preview");
            }
            if (checkIndCC19x64.IsChecked == true) {
                installWorker.UnZipPlugin(installWorker.getRegistryReader().getIndCC19x64Folder(), "IDCC19X64Preview");
            }
            if (checkIndCC20x64.IsChecked == true) {
                installWorker.UnZipPlugin(installWorker.getRegistryReader().getIndCC20x64Folder(), "IDCC20X64Preview");
            }
            if (checkIndCC21x64.IsChecked == true) {
                installWorker.UnZipPlugin(installWorker.getRegistryReader().getIndCC21x64Folder(), "IDCC21X64Preview");
            }

            // The worker's error flag is read once, after all unzips, so one failed package
            // changes the finish page for the whole run without saying which version failed.
            if (installWorker.getHaveError()) {
                // Makes the error image visible on the finish page shown when the progress bar
                // completes.
                errorImage.Opacity = 100;
                finLabel.Content = "Can't install all selected plugins.\nYou must shut down InDesign before installing.";
            }
        }

        /*****  All MouseEvents *****/

        private void wlcRect_MouseEnter(object sender, MouseEventArgs e) {
            // #FF2E2E2E is the hover shade and #FF383837 the resting shade for the welcome and
            // install rectangles.
            wlcRect.Fill = (Brush)new BrushConverter().ConvertFromString("#FF2E2E2E");
        }

        private void wlcRect_MouseLeave(object sender, MouseEventArgs e) {
            wlcRect.Fill = (Brush)new BrushConverter().ConvertFromString("#FF383837");
        }

        private void wlcRect_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
            tabControl1.SelectedIndex = 1;
        }

        /// <summary>
        /// The label, image and rectangle on the welcome page all lead to the product tab, index 1,
        /// which triggers the checks in tabControl1_SelectionChanged.
        /// </summary>
        private void prodLabel_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
            tabControl1.SelectedIndex = 1;
        }

        private void prodLabel_MouseEnter(object sender, MouseEventArgs e) {
            wlcRect.Fill = (Brush)new BrushConverter().ConvertFromString("#FF2E2E2E");
        }

        /// <summary>
        /// Unlike the other welcome handlers, this image's enter handler sets the resting shade
        /// rather than the hover shade.
        /// </summary>
        private void productImg_MouseEnter(object sender, MouseEventArgs e) {
            wlcRect.Fill = (Brush)new BrushConverter().ConvertFromString("#FF383837");
        }

        private void startImg_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
            tabControl1.SelectedIndex = 1;
        }

        private void startImg_MouseEnter(object sender, MouseEventArgs e) {
            wlcRect.Fill = (Brush)new BrushConverter().ConvertFromString("#FF2E2E2E");
        }

        private void startImg_MouseLeave(object sender, MouseEventArgs e) {
            wlcRect.Fill = (Brush)new BrushConverter().ConvertFromString("#FF383837");
        }

        /// <summary>
        /// Close is followed by Shutdown, so the process ends even if other windows are open.
        /// </summary>
        private void exitRect_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
            Close();
            Application.Current.Shutdown();
        }

        private void exitRect_MouseEnter(object sender, MouseEventArgs e) {
            // Entering the exit rectangle also returns the install rectangle to its resting shade.
            exitRect.Fill = (Brush)new BrushConverter().ConvertFromString("#FF171717");
            instRect.Fill = (Brush)new BrushConverter().ConvertFromString("#FF383837");
        }

        private void exitRect_MouseLeave(object sender, MouseEventArgs e) {
            exitRect.Fill = (Brush)new BrushConverter().ConvertFromString("#FF2E2E2E");
        }

        private void exitLabel_MouseEnter(object sender, MouseEventArgs e) {
            exitRect.Fill = (Brush)new BrushConverter().ConvertFromString("#FF171717");
        }

        private void exitLabel_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
            Close();
            Application.Current.Shutdown();
        }

        private void exitImg_MouseEnter(object sender, MouseEventArgs e) {
            exitRect.Fill = (Brush)new BrushConverter().ConvertFromString("#FF171717");
        }

        private void exitImg_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
            Close();
            Application.Current.Shutdown();
        }

        /// <summary>
        /// The install rectangle, label and image share this guard. With no box checked the click
        /// is ignored, and each accepted click runs copyFiles again and restarts the timer.
        /// </summary>
        private void instRect_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
            if (isSelectProducts() == true) {
                copyFiles();
            }
        }
        /// <summary>
        /// The hover shade is shown only when something is selected, as a sign that a click will
        /// act.
        /// </summary>
        private void instRect_MouseEnter(object sender, MouseEventArgs e) {
            if (isSelectProducts() == true) {
                instRect.Fill = (Brush)new BrushConverter().ConvertFromString("#FF2E2E2E");
            }
        }

        private void instRect_MouseLeave(object sender, MouseEventArgs e) {
            instRect.Fill = (Brush)new BrushConverter().ConvertFromString("#FF383837");
        }

        private void instLabel_MouseEnter(object sender, MouseEventArgs e) {
            if (isSelectProducts() == true) {
                instRect.Fill = (Brush)new BrushConverter().ConvertFromString("#FF2E2E2E");
            }
        }

        private void instLabel_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
            if (isSelectProducts() == true) {
                copyFiles();
            }
        }

        private void instImg_MouseEnter(object sender, MouseEventArgs e) {
            if (isSelectProducts() == true) {
                instRect.Fill = (Brush)new BrushConverter().ConvertFromString("#FF2E2E2E");
            } 
        }

        private void instImg_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
            if (isSelectProducts() == true) {
                copyFiles();
            } 
        }

        /// <summary>
        /// Check if any checkboxs are checked.
        /// </summary>
        private void checkSelectedPlugins(object sender, RoutedEventArgs e) {
            // Sets the install label from the current checks. Its signature fits a routed event
            // handler, and tabControl1_SelectionChanged also calls it directly with its own
            // arguments. A box disabled by checkProducts still counts here if it is checked.
            if (checkIndCS4.IsChecked == true || checkIndCS5.IsChecked == true || checkIndCS55.IsChecked == true ||
                checkIndCS6.IsChecked == true || checkIndCC.IsChecked == true || checkIndCCx64.IsChecked == true ||
                checkIndCC14.IsChecked == true || checkIndCC14x64.IsChecked == true || checkIndCC15.IsChecked == true ||
                checkIndCC15x64.IsChecked == true || checkIndCC17.IsChecked == true || checkIndCC17x64.IsChecked == true ||
                checkIndCC18.IsChecked == true || checkIndCC18x64.IsChecked == true || checkIndCC19.IsChecked == true ||
                checkIndCC19x64.IsChecked == true || checkIndCC20x64.IsChecked == true || checkIndCC21x64.IsChecked == true) {               
                instLabel.Content = "Install selected";
                
            }
            else {
                instLabel.Content = "No selection!";
            }
        }

        /// <summary>
        /// DragMove lets the borderless area be used to move the window; it needs the left button
        /// to be down when called.
        /// </summary>
        private void Rectangle_MouseDown(object sender, MouseButtonEventArgs e) {
            DragMove();
        }

        /// <summary>
        /// The order matters. checkSelectedPlugins sets the default label, then checkProducts
        /// disables missing versions. isIndesign must come last so its "missing" text is not
        /// overwritten.
        /// </summary>
        private void tabControl1_SelectionChanged(object sender, SelectionChangedEventArgs e) {

            // Only entering tab 1 runs the checks, so they repeat on each return to that tab and
            // work from whatever paths earlier runs of checkProducts left in the reader.
            if (((TabControl)sender).SelectedIndex == 1) {
                checkSelectedPlugins(sender,e);
                checkProducts();
                isIndesign();
            }
        }
    }
}
