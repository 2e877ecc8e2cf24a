// Stands in for the parts of the Windows Phone 7.1 Silverlight runtime that the app calls: the
// Application, the elements its XAML names and the event args of its handlers. Nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Linq;
using Microsoft.Phone.Controls;

namespace System.Windows
{
    public class Application
    {
        internal PhoneApplicationFrame Frame;

        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }

        public UIElement RootVisual { get; set; }

        public Interop.SilverlightHost Host { get; } = new Interop.SilverlightHost();

        public IList ApplicationLifetimeObjects { get; } = new List<object>();

        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public static void LoadComponent(object component, Uri resourceLocator)
        {
            Xaml.Load(component, resourceLocator);
        }

        internal bool Handle()
        {
            // These args carry no ExceptionObject, unlike Silverlight's, which hand the thrown
            // exception to the handler.
            var args = new ApplicationUnhandledExceptionEventArgs();
            UnhandledException?.Invoke(this, args);
            return args.Handled;
        }
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public bool Handled { get; set; }
    }

    public class UIElement
    {
    }

    public class FrameworkElement : UIElement
    {
        internal readonly Dictionary<string, object> Names = new Dictionary<string, object>();

        /// <summary>
        /// SizeChanged is never raised here, as nothing is laid out; Silverlight raises it whenever
        /// the element's size changes.
        /// </summary>
        public event EventHandler<SizeChangedEventArgs> SizeChanged;

        public object FindName(string name)
        {
            return Names.GetValueOrDefault(name);
        }
    }

    public class SizeChangedEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Keeps its XAML unbuilt and builds it for each item, reading each {Binding} from that item.
    /// </summary>
    public class DataTemplate
    {
        internal XElement Content;
        internal object Root;

        internal UIElement Build(object item)
        {
            return (UIElement)Xaml.Build(Content, Root, item);
        }
    }
}

namespace System.Windows.Interop
{
    public class SilverlightHost
    {
        public Settings Settings { get; } = new Settings();
    }

    public class Settings
    {
        public bool EnableFrameRateCounter { get; set; }
    }
}

namespace System.Windows.Navigation
{
    public class NavigationEventArgs : EventArgs
    {
    }

    public class NavigationFailedEventArgs : EventArgs
    {
        public Exception Exception { get; internal set; }

        public bool Handled { get; set; }
    }
}

namespace System.Windows.Controls
{
    public class Panel : FrameworkElement
    {
        public List<UIElement> Children { get; } = new List<UIElement>();
    }

    public class Grid : Panel
    {
    }

    public class StackPanel : Panel
    {
    }

    public class ContentControl : FrameworkElement
    {
        public UIElement Content { get; set; }
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }
    }

    public class Image : FrameworkElement
    {
        /// <summary>
        /// Source is a plain path string here, where Silverlight's Image takes an ImageSource.
        /// </summary>
        public string Source { get; set; }
    }
}

namespace System.Windows.Shapes
{
    public class Rectangle : FrameworkElement
    {
    }
}

namespace System.Windows.Ink
{
    internal class Stroke
    {
    }
}

namespace System.Windows.Media.Animation
{
    internal class Storyboard
    {
    }
}
