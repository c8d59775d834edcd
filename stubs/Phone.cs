// Stand-in for the phone (Silverlight for Windows Phone) and the Telerik control kit, with the members
// the app's code and XAML call: it loads each page's XAML, wires its events and bindings, navigates
// between pages, and draws nothing. It raises no lifetime or unhandled-exception events.
#pragma warning disable CS0067
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using System.Xml.Linq;
using Microsoft.Phone.Controls;

namespace System.Windows
{
    public class Application
    {
        public Application() { Current = this; }
        public static Application Current { get; private set; }
        public SilverlightHost Host { get; } = new();
        /// <summary>
        /// Can be set any number of times in this stub, while Silverlight lets RootVisual be set
        /// only once.
        /// </summary>
        public FrameworkElement RootVisual { get; set; }
        public List<object> ApplicationLifetimeObjects { get; } = new();
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;
        protected void InitializeComponent() => Xaml.InitializeComponent(this);
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs { }
    public class RoutedEventArgs : EventArgs { }
    public class SilverlightHost { public Settings Settings { get; } = new(); }
    public class Settings { public bool EnableFrameRateCounter { get; set; } }

    public class FrameworkElement
    {
        internal readonly Dictionary<PropertyInfo, string> Bindings = new();
        private object dataContext;

        /// <summary>Applies this element's bindings and passes down to the elements inside.</summary>
        public object DataContext
        {
            get => this.dataContext;
            set
            {
                this.dataContext = value;
                // Each binding is read once, when DataContext is set: unlike Silverlight bindings,
                // these do not follow PropertyChanged, and a path naming no property throws here
                // instead of being ignored.
                foreach (KeyValuePair<PropertyInfo, string> binding in this.Bindings)
                    binding.Key.SetValue(this, value?.GetType().GetProperty(binding.Value).GetValue(value));
                IEnumerable inside = this is StackPanel panel ? panel.Children : new[] { (this as ContentControl)?.Content };
                // Overwrites each child's DataContext, even one it set itself, where in
                // Silverlight a child inherits the value only when it has none of its own.
                foreach (FrameworkElement child in inside.OfType<FrameworkElement>())
                    child.DataContext = value;
            }
        }
    }

    /// <summary>Keeps its content unbuilt until LoadContent.</summary>
    public class DataTemplate
    {
        private readonly XElement content;
        internal DataTemplate(XElement content) { this.content = content; }
        public FrameworkElement LoadContent() => (FrameworkElement)Xaml.Build(this.content, null);
    }

    internal static class Xaml
    {
        internal static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

        /// <summary>Builds the XAML file whose x:Class is the root's class into the root.</summary>
        internal static void InitializeComponent(object root)
        {
            foreach (string file in Directory.GetFiles(AppContext.BaseDirectory, "*.xaml", SearchOption.AllDirectories))
            {
                XElement element = XElement.Load(file);
                if ((string)element.Attribute(X + "Class") == root.GetType().FullName)
                    Fill(root, element, root);
            }
        }

        internal static object Create(string type) => Activator.CreateInstance(typeof(Xaml).Assembly.GetType(type, true));

        internal static object Build(XElement element, object root)
        {
            if (element.Name.LocalName == "DataTemplate")
                return new DataTemplate(element.Elements().Single());
            // "clr-namespace:N;assembly=A" names namespace N; the default one is System.Windows.Controls.
            string space = element.Name.NamespaceName;
            space = space.StartsWith("clr-namespace:") ? space.Substring(14).Split(';')[0] : "System.Windows.Controls";
            object target = Create(space + "." + element.Name.LocalName);
            Fill(target, element, root);
            return target;
        }

        private static void Fill(object target, XElement element, object root)
        {
            Type type = target.GetType();
            foreach (XAttribute attribute in element.Attributes().Where(a => !a.IsNamespaceDeclaration && a.Name.Namespace != X))
            {
                string name = attribute.Name.LocalName, value = attribute.Value;
                EventInfo handled = type.GetEvent(name);
                // Attribute text goes in as a plain string, so a property of any other type
                // throws, where XAML would convert the text.
                if (handled != null)
                    handled.AddEventHandler(target, Delegate.CreateDelegate(handled.EventHandlerType, root, value));
                else if (value.StartsWith("{Binding "))
                    ((FrameworkElement)target).Bindings.Add(type.GetProperty(name), value.Substring(9).TrimEnd('}'));
                else
                    type.GetProperty(name).SetValue(target, value);
            }
            foreach (XElement child in element.Elements())
            {
                // A property element, such as <Application.ApplicationLifetimeObjects>, fills or sets that
                // property; other elements go into the children or the content.
                bool isProperty = child.Name.LocalName.Contains('.');
                PropertyInfo property = type.GetProperty(isProperty ? child.Name.LocalName.Split('.')[1] : target is StackPanel ? "Children" : "Content");
                foreach (XElement item in isProperty ? child.Elements() : new[] { child })
                {
                    if (property.GetValue(target) is IList list)
                        list.Add(Build(item, root));
                    else
                        property.SetValue(target, Build(item, root));
                }
            }
        }
    }
}

namespace System.Windows.Controls
{
    public class ContentControl : FrameworkElement { public object Content { get; set; } }
    public class Image : FrameworkElement { public string Source { get; set; } }
    public class StackPanel : FrameworkElement { public List<FrameworkElement> Children { get; } = new(); }

    public class Button : ContentControl
    {
        public event EventHandler<RoutedEventArgs> Click;

        /// <summary>What a finger's tap does: raises Click.</summary>
        public void Tap() => this.Click?.Invoke(this, new RoutedEventArgs());
    }
}

namespace System.Windows.Navigation
{
    public class NavigationEventArgs : EventArgs { }
    public class NavigationFailedEventArgs : EventArgs { }

    public class NavigationService
    {
        private readonly PhoneApplicationFrame frame;
        internal NavigationService(PhoneApplicationFrame frame) { this.frame = frame; }
        public void Navigate(Uri source) => this.frame.Navigate(source);
    }
}

namespace Microsoft.Phone.Controls
{
    public class PhoneApplicationPage : ContentControl
    {
        public NavigationService NavigationService { get; internal set; }
        protected void InitializeComponent() => Xaml.InitializeComponent(this);
    }

    public class PhoneApplicationFrame : ContentControl
    {
        public event EventHandler<NavigationEventArgs> Navigated;
        public event EventHandler<NavigationFailedEventArgs> NavigationFailed;

        /// <summary>Shows the page whose XAML is at the path; where there is none, keeps the page it had.</summary>
        public void Navigate(Uri source)
        {
            // Navigation here is synchronous and returns nothing: the page is built and Navigated
            // raised before Navigate returns, while the phone's frame navigates asynchronously and
            // returns a bool.
            string file = Path.Combine(AppContext.BaseDirectory, source.OriginalString.TrimStart('/'));
            if (!File.Exists(file))
            {
                this.NavigationFailed?.Invoke(this, new NavigationFailedEventArgs());
                return;
            }
            string pageClass = (string)XElement.Load(file).Attribute(Xaml.X + "Class");
            PhoneApplicationPage page = (PhoneApplicationPage)Xaml.Create(pageClass);
            page.NavigationService = new NavigationService(this);
            this.Content = page;
            this.Navigated?.Invoke(this, new NavigationEventArgs());
        }
    }
}

namespace Microsoft.Phone.Shell
{
    public enum IdleDetectionMode { Enabled, Disabled }
    public class LaunchingEventArgs : EventArgs { }
    public class ActivatedEventArgs : EventArgs { }
    public class DeactivatedEventArgs : EventArgs { }
    public class ClosingEventArgs : EventArgs { }

    public class PhoneApplicationService
    {
        public PhoneApplicationService() { Current = this; }
        public static PhoneApplicationService Current { get; private set; }
        public IdleDetectionMode UserIdleDetectionMode { get; set; }
        public event EventHandler<LaunchingEventArgs> Launching;
        public event EventHandler<ActivatedEventArgs> Activated;
        public event EventHandler<DeactivatedEventArgs> Deactivated;
        public event EventHandler<ClosingEventArgs> Closing;
    }
}

namespace Telerik.Windows.Controls
{
    public class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string propertyName) => this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>Shows a copy of ItemTemplate per item of ItemsSource, the item as its DataContext.</summary>
    public class RadSlideView : FrameworkElement
    {
        private IEnumerable itemsSource;
        public DataTemplate ItemTemplate { get; set; }
        public List<FrameworkElement> Slides { get; } = new();

        public IEnumerable ItemsSource
        {
            get => this.itemsSource;
            set
            {
                this.itemsSource = value;
                this.Slides.Clear();
                foreach (object item in value ?? new object[0])
                {
                    // Nothing checks that ItemTemplate is set, so ItemsSource given first throws,
                    // unlike the Telerik control; every item gets its slide at once, and later
                    // changes to the collection are not followed.
                    FrameworkElement slide = this.ItemTemplate.LoadContent();
                    slide.DataContext = item;
                    this.Slides.Add(slide);
                }
            }
        }
    }
}
