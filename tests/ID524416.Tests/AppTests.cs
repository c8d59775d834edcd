/*
 * Each test gets its own App already navigated to the main page, so Shown starts as that page's
 * button panel. The tests tap buttons or navigate, then check which page the frame holds, the
 * slides' image paths against MainImageViewModel's order and the files on disk, and the change
 * notices an ImageViewModel raises.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using Support.ViewModels;
using Telerik.Windows.Controls;
using Xunit;

namespace ID524416.Tests
{
    public class AppTests
    {
        private readonly App app = new App();

        public AppTests()
        {
            this.app.RootFrame.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
        }

        private object Shown => ((PhoneApplicationPage)this.app.RootFrame.Content).Content;

        [Fact]
        public void StartingPutsMainPageWithFiveButtonsIntoTheRootVisual()
        {
            Assert.IsType<MainPage>(this.app.RootFrame.Content);
            Assert.Same(this.app.RootFrame, this.app.RootVisual);
            Assert.Equal(new[] { "Color", "Grayscale", "Edge", "Sepia", "Glow" }, ((StackPanel)this.Shown).Children.Select(b => ((Button)b).Content));
        }

        [Fact]
        public void EachButtonOpensItsEffectsSlideViewWithEveryPictureInOrder()
        {
            // The buttons are taken once, from the main page; after the first tap Shown is a slide
            // view, but the loop keeps tapping those same buttons.
            foreach (Button button in ((StackPanel)this.Shown).Children.ToList())
            {
                button.Tap();
                List<string> sources = ((RadSlideView)this.Shown).Slides.Select(s => ((Image)s).Source).ToList();
                Assert.Equal("ID524416." + button.Content + "SlideView", this.app.RootFrame.Content.GetType().FullName);
                Assert.Equal(new MainImageViewModel().Images.Select(i => "/Images/" + button.Content + "/" + i.Title + ".jpg"), sources);
                Assert.All(sources, s => Assert.True(File.Exists(AppContext.BaseDirectory + s)));
            }
        }

        [Fact]
        public void NavigatingToAPageThatIsNotThereKeepsTheCurrentPage()
        {
            object page = this.app.RootFrame.Content;
            // No such page is expected in the output, so the frame raises NavigationFailed and
            // keeps the page it had.
            this.app.RootFrame.Navigate(new Uri("/Views/BlueSlideView.xaml", UriKind.Relative));
            Assert.Same(page, this.app.RootFrame.Content);
        }

        [Fact]
        public void ImageViewModelRaisesPropertyChangedOnlyWhenASourceChanges()
        {
            ImageViewModel image = new ImageViewModel("Beach");
            List<string> changed = new List<string>();
            image.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);
            image.SepiaSource = "/Images/Sepia/Beach.jpg";
            // Two sets but one expected notice: the test holds only if one of them assigns the
            // value SepiaSource already has.
            image.SepiaSource = "/Images/Sepia/Forest.jpg";
            Assert.Equal(new[] { "SepiaSource" }, changed);
        }
    }
}
