/*
 * Starts the phone app. The constructor hooks the unhandled-exception handler, loads the XAML and
 * builds the root PhoneApplicationFrame. When a debugger is attached, it also shows the frame rate
 * counter and turns off idle detection. The frame becomes the RootVisual only when its first
 * navigation completes, and that one-shot handler then detaches itself. Navigation failures and
 * unhandled exceptions break into an attached debugger and otherwise pass through untouched.
 */
using System.Diagnostics;
using System.Resources;
using System.Windows;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using Telerik.Windows.Controls;

namespace ID524416
{
    public partial class App : Application
    {
        public PhoneApplicationFrame RootFrame { get; private set; }

        /// <summary>
        /// Guards InitializePhoneApplication so a second call cannot replace RootFrame or subscribe
        /// its handlers twice.
        /// </summary>
        private bool phoneApplicationInitialized = false;

        public App()
        {
            this.UnhandledException += this.Application_UnhandledException;

            InitializeComponent();

            InitializePhoneApplication();

            // Debug-only settings: the on-screen frame rate counter, and no idle lock, so the app
            // keeps running while a debugging session sits idle.
            if (Debugger.IsAttached)
            {
                Application.Current.Host.Settings.EnableFrameRateCounter = true;
                PhoneApplicationService.Current.UserIdleDetectionMode = IdleDetectionMode.Disabled;
            }
        }

        private void Application_Launching(object sender, LaunchingEventArgs e)
        {
        }

        private void Application_Activated(object sender, ActivatedEventArgs e)
        {
        }

        private void Application_Deactivated(object sender, DeactivatedEventArgs e)
        {
        }

        private void Application_Closing(object sender, ClosingEventArgs e)
        {
        }

        private void RootFrame_NavigationFailed(object sender, System.Windows.Navigation.NavigationFailedEventArgs e)
        {
            if (Debugger.IsAttached)
            {
                Debugger.Break();
            }
        }

        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            if (Debugger.IsAttached)
            {
                Debugger.Break();
            }
        }

        #region Phone application initialization

        private void InitializePhoneApplication()
        {
            if (phoneApplicationInitialized)
                return;
            RootFrame = new PhoneApplicationFrame();
            RootFrame.Navigated += this.CompleteInitializePhoneApplication;
            RootFrame.NavigationFailed += this.RootFrame_NavigationFailed;
            phoneApplicationInitialized = true;
        }

        /// <summary>
        /// Runs on the first Navigated event, so the frame is shown only once it holds a page;
        /// removing the handler keeps later navigations from running it again.
        /// </summary>
        private void CompleteInitializePhoneApplication(object sender, System.Windows.Navigation.NavigationEventArgs e)
        {
            if (RootVisual != RootFrame)
                RootVisual = RootFrame;
            RootFrame.Navigated -= this.CompleteInitializePhoneApplication;
        }

        #endregion
    }
}
