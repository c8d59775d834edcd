// Does the phone's part: starts the app on its main page, taps the button named on the command
// line and prints what the page then shows, one element a line.
using System;
using System.Collections;
using System.Linq;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using Telerik.Windows.Controls;

ID524416.App app = new ID524416.App();
app.RootFrame.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
StackPanel buttons = (StackPanel)((PhoneApplicationPage)app.RootFrame.Content).Content;
buttons.Children.OfType<Button>().FirstOrDefault(b => args.Contains(b.Content))?.Tap();
Show(app.RootFrame.Content, "");

static void Show(object element, string indent)
{
    Console.WriteLine(indent + element.GetType().Name + (element is Button b ? " " + b.Content : element is Image i ? " " + i.Source : ""));
    IEnumerable inside = element is StackPanel p ? p.Children : element is RadSlideView v ? v.Slides : new[] { (element as PhoneApplicationPage)?.Content };
    foreach (object child in inside.OfType<object>())
    {
        Show(child, indent + "  ");
    }
}
