/*
 * Menu page. Each of the five button handlers passes a page name to Navigate, which builds that
 * page's XAML path and hands it to the page's NavigationService.
 */
using System;
using System.Windows;
using Microsoft.Phone.Controls;
using Telerik.Windows.Controls;

namespace ID524416
{
    public partial class MainPage : PhoneApplicationPage
    {
        #region Constructor

        public MainPage()
        {
            InitializeComponent();
        }
        #endregion


        void GrayscaleButton_Click(object sender, RoutedEventArgs e)
        {
            Navigate("GrayscaleSlideView");
        }

        void ColorButton_Click(object sender, RoutedEventArgs e)
        {
            Navigate("ColorSlideView");
        }

        void GlowButton_Click(object sender, RoutedEventArgs e)
        {
            Navigate("GlowSlideView");
        }
		
		void SepiaButton_Click(object sender, RoutedEventArgs e)
        {
            Navigate("SepiaSlideView");
        }

        void EdgeButton_Click(object sender, RoutedEventArgs e)
        {
            Navigate("EdgeSlideView");
        }

        //PageName contains simple page name (e.g. ColorSlideView)
        //The method constructs path to required page and navigates it
        void Navigate(string pageName)
        {
            // For example "SepiaSlideView" gives "/Views/SepiaSlideView.xaml", so the name must
            // match a XAML page in the Views folder.
            string navigateUri = string.Format("/Views/{0}.xaml", pageName);
            NavigationService.Navigate(new Uri(navigateUri, UriKind.RelativeOrAbsolute));
        }
    }
}
