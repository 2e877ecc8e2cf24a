// Stands in for Silverlight's XAML parser behind Application.LoadComponent: builds the elements that
// a XAML resource names, enters each x:Name in the root's name scope, hooks each event to the root's
// method and sets each property; styles, resources, layout and what the stand-in lacks are passed over.
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using System.Xml.Linq;

namespace System.Windows
{
    internal static class Xaml
    {
        internal static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

        /// <summary>
        /// The XAML that an assembly holds at a path, or null where it holds none.
        /// </summary>
        internal static XElement Read(Assembly assembly, string path)
        {
            using var stream = assembly.GetManifestResourceStream(path.TrimStart('/'));
            return stream == null ? null : XElement.Load(stream);
        }

        internal static void Load(object component, Uri uri)
        {
            var parts = uri.OriginalString.TrimStart('/').Split(";component/");
            var assembly = AppDomain.CurrentDomain.GetAssemblies().First(a => a.GetName().Name == parts[0]);
            Fill(component, Read(assembly, parts[1]), component, null);
        }

        internal static object Build(XElement element, object root, object item)
        {
            var name = element.Name;
            var spaces = name.NamespaceName.StartsWith("clr-namespace:")
                ? new[] { name.NamespaceName.Substring(14).Split(';')[0] }
                : new[] { "System.Windows.Controls", "System.Windows.Shapes", "System.Windows" };
            var type = spaces.SelectMany(s => AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(s + "." + name.LocalName)))
                .FirstOrDefault(t => t != null) ?? throw new TypeLoadException("No type for the element " + name);
            var built = Activator.CreateInstance(type);
            Fill(built, element, root, item);
            return built;
        }

        private static void Fill(object target, XElement element, object root, object item)
        {
            var type = target.GetType();
            foreach (var attribute in element.Attributes())
            {
                var name = attribute.Name.LocalName;
                var value = attribute.Value;
                // Attributes in any namespace but x:Name's, and attached properties such as
                // Grid.Row, are passed over, where Silverlight's parser applies them.
                if (attribute.Name == X + "Name")
                {
                    ((FrameworkElement)root).Names[value] = target;
                }
                else if (attribute.IsNamespaceDeclaration || attribute.Name.Namespace != XNamespace.None || name.Contains('.'))
                {
                    continue;
                }
                else if (type.GetEvent(name) is EventInfo handled)
                {
                    var method = root.GetType().GetMethod(value, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                        ?? throw new MissingMethodException(root.GetType().FullName, value);
                    handled.AddEventHandler(target, Delegate.CreateDelegate(handled.EventHandlerType, root, method));
                }
                else if (type.GetProperty(name) is { CanWrite: true } property && (value.StartsWith("{Binding ") || !value.StartsWith("{")))
                {
                    // Values go in as the attribute's string with no type conversion, markup
                    // extensions other than Binding are skipped, and {Binding Title} takes the
                    // item's Title once, when the template is built, whereas Silverlight converts
                    // values to the property's type and keeps bindings live.
                    property.SetValue(target, value.StartsWith("{Binding ") ? item.GetType().GetProperty(value[9..^1].Trim()).GetValue(item) : value);
                }
            }
            if (target is DataTemplate template)
            {
                template.Content = element.Elements().First();
                template.Root = root;
                return;
            }
            foreach (var child in element.Elements())
            {
                var dot = child.Name.LocalName.IndexOf('.');
                if (dot < 0 && target is Panel panel)
                {
                    panel.Children.Add((UIElement)Build(child, root, item));
                }
                else if (dot < 0)
                {
                    ((ContentControl)target).Content = (UIElement)Build(child, root, item);
                }
                else if (type.GetProperty(child.Name.LocalName.Substring(dot + 1)) is PropertyInfo property)
                {
                    foreach (var value in child.Elements().Select(e => Build(e, root, item)))
                    {
                        if (property.GetValue(target) is IList list)
                            list.Add(value);
                        else
                            property.SetValue(target, value);
                    }
                }
            }
        }
    }
}
