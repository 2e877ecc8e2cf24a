// Stands in for the phone itself: starts the app, shows its RootVisual as text and takes keys.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using Telerik.Windows.Controls;

namespace Microsoft.Phone
{
    public static class Phone
    {
        /// <summary>
        /// Runs the app until back or the end of the keys: 0, or 1 where an exception went unhandled.
        /// </summary>
        public static int Run(Assembly app, TextReader keys, TextWriter screen)
        {
            var folder = Path.GetDirectoryName(app.Location);
            if (!Try(screen, () => Start(app, folder)))
                return 1;
            // The first pass has the empty key, so the start screen is shown before any key is
            // read; the key lines stand in for the phone's flicks and back button, and any other
            // line only redraws.
            for (var key = ""; key != null && key != "back"; key = keys.ReadLine())
            {
                if ((key == "next" || key == "previous") && !Try(screen, () => Find(Application.Current.RootVisual)?.Flick(key == "next" ? 1 : -1)))
                    return 1;
                screen.WriteLine("----");
                Show(Application.Current.RootVisual, "", screen, folder);
            }
            return Try(screen, () => PhoneApplicationService.Current.Close()) ? 0 : 1;
        }

        private static void Start(Assembly app, string folder)
        {
            Activator.CreateInstance(app.GetTypes().First(t => t.IsSubclassOf(typeof(Application))));
            PhoneApplicationService.Current.Launch();
            var manifest = XDocument.Load(Path.Combine(folder, "Properties", "WMAppManifest.xml"));
            var page = manifest.Descendants().First(e => e.Name.LocalName == "DefaultTask").Attribute("NavigationPage").Value;
            Application.Current.Frame.Navigate(new Uri(page, UriKind.Relative));
        }

        private static bool Try(TextWriter screen, Action action)
        {
            try
            {
                action();
                return true;
            }
            catch (Exception exception)
            {
                var cause = exception is TargetInvocationException ? exception.InnerException : exception;
                if (Application.Current != null && Application.Current.Handle())
                    return true;
                screen.WriteLine("unhandled: " + cause.Message);
                return false;
            }
        }

        private static RadSlideView Find(UIElement element)
        {
            return element switch
            {
                RadSlideView slideView => slideView,
                Panel panel => panel.Children.Select(Find).FirstOrDefault(s => s != null),
                ContentControl control => Find(control.Content),
                _ => null
            };
        }

        /// <summary>
        /// Only text, picture paths with whether the file ships, and slide positions are written; a
        /// Rectangle or any other element shows nothing, where the phone draws the whole tree.
        /// </summary>
        private static void Show(UIElement element, string indent, TextWriter screen, string folder)
        {
            switch (element)
            {
                case TextBlock text:
                    screen.WriteLine(indent + text.Text);
                    break;
                case Image image:
                    var shipped = File.Exists(Path.Combine(folder, image.Source.TrimStart('/')));
                    screen.WriteLine(indent + image.Source + (shipped ? " (picture found)" : " (picture missing)"));
                    break;
                case RadSlideView slideView:
                    screen.WriteLine(indent + "slide " + (slideView.Index + 1) + " of " + slideView.Count);
                    Show(slideView.Slide, indent + "  ", screen, folder);
                    break;
                case Panel panel:
                    foreach (var child in panel.Children)
                        Show(child, indent + "  ", screen, folder);
                    break;
                case ContentControl control:
                    Show(control.Content, indent, screen, folder);
                    break;
            }
        }
    }
}
