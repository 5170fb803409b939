// Stand-in for the Windows Phone SDK's XAML parser (System.Windows): builds an embedded view onto
// its root object. Markup extensions and what the stand-in does not model are skipped.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace System.Windows
{
    internal class XamlLoader
    {
        internal static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";
        static readonly string[] DefaultNamespaces = { "System.Windows", "System.Windows.Controls", "System.Windows.Media", "System.Windows.Media.Animation" };

        readonly object root;
        readonly FrameworkElement names;

        internal XamlLoader(object root)
        {
            this.root = root;
            names = root as FrameworkElement ?? new FrameworkElement();
        }

        /// <summary>
        /// The root element of the view embedded under the uri's file name; null when there is none.
        /// </summary>
        internal static XElement Read(Uri uri)
        {
            string nPath = uri.OriginalString;
            Stream nView = typeof(XamlLoader).Assembly.GetManifestResourceStream(nPath.Substring(nPath.LastIndexOf('/') + 1));
            return nView == null ? null : XDocument.Load(nView).Root;
        }

        /// <summary>
        /// The type that an element or a property element's owner names, from its xmlns; null when
        /// the stand-in has none.
        /// </summary>
        static Type TypeOf(XNamespace space, string name)
        {
            string[] nSpaces = space.NamespaceName.StartsWith("clr-namespace:")
                ? new[] { space.NamespaceName.Substring(14).Split(';')[0] }
                : DefaultNamespaces;
            return nSpaces.Select(nSpace => typeof(XamlLoader).Assembly.GetType(nSpace + "." + name)).FirstOrDefault(nType => nType != null);
        }

        internal void Fill(object target, XElement element)
        {
            foreach (XAttribute nAttribute in element.Attributes())
            {
                if (nAttribute.Name == X + "Name")
                {
                    names.Names[nAttribute.Value] = target;
                    PropertyInfo nName = target.GetType().GetProperty("Name");
                    if (nName != null)
                        nName.SetValue(target, nAttribute.Value);
                }
                else if (nAttribute.Name.Namespace == XNamespace.None && !nAttribute.Name.LocalName.Contains('.') && !nAttribute.Value.StartsWith("{"))
                {
                    Set(target, nAttribute.Name.LocalName, nAttribute.Value);
                }
            }
            foreach (XElement nChild in element.Elements())
            {
                string[] nOwnerProperty = nChild.Name.LocalName.Split('.');
                if (nOwnerProperty.Length == 1)
                {
                    object nValue = Create(nChild);
                    if (nValue != null)
                        AddContent(target, nValue);
                    continue;
                }
                PropertyInfo nProperty = target.GetType().GetProperty(nOwnerProperty[1]);
                Type nOwner = TypeOf(nChild.Name.Namespace, nOwnerProperty[0]);
                MethodInfo nGet = nOwner == null ? null : nOwner.GetMethod("Get" + nOwnerProperty[1]);
                object nCurrent = nProperty != null ? nProperty.GetValue(target) : nGet != null ? nGet.Invoke(null, new[] { target }) : null;
                foreach (XElement nItem in nChild.Elements())
                {
                    object nValue = Create(nItem);
                    if (nValue == null)
                        continue;
                    if (nCurrent is IList)
                        ((IList)nCurrent).Add(nValue);
                    else if (nProperty != null)
                        nProperty.SetValue(target, nValue);
                }
            }
        }

        /// <summary>
        /// An attribute naming an event hooks the root's method of that name; one naming a
        /// property sets it when the value is a string, number, bool or enum.
        /// </summary>
        void Set(object target, string name, string value)
        {
            EventInfo nEvent = target.GetType().GetEvent(name);
            if (nEvent != null)
            {
                MethodInfo nHandler = root.GetType().GetMethod(value, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                nEvent.AddEventHandler(target, Delegate.CreateDelegate(nEvent.EventHandlerType, root, nHandler));
                return;
            }
            PropertyInfo nProperty = target.GetType().GetProperty(name);
            if (nProperty == null || !nProperty.CanWrite)
                return;
            Type nType = nProperty.PropertyType;
            if (nType == typeof(string) || nType == typeof(object))
                nProperty.SetValue(target, value);
            else if (nType.IsEnum)
                nProperty.SetValue(target, Enum.Parse(nType, value));
            else if (nType == typeof(double) || nType == typeof(int) || nType == typeof(bool))
                nProperty.SetValue(target, Convert.ChangeType(value, nType, CultureInfo.InvariantCulture));
        }

        object Create(XElement element)
        {
            Type nType = TypeOf(element.Name.Namespace, element.Name.LocalName);
            if (nType == null)
                return null;
            object nValue = Activator.CreateInstance(nType);
            names.Parts.Add(nValue);
            Fill(nValue, element);
            return nValue;
        }

        /// <summary>
        /// A child element goes into its parent's content: the first list property (Children,
        /// States, Actions), or else the first property that takes it (Content, Storyboard).
        /// </summary>
        static void AddContent(object parent, object child)
        {
            foreach (PropertyInfo nProperty in parent.GetType().GetProperties())
            {
                if (typeof(IList).IsAssignableFrom(nProperty.PropertyType))
                {
                    ((IList)nProperty.GetValue(parent)).Add(child);
                    return;
                }
                if (nProperty.CanWrite && nProperty.PropertyType.IsInstanceOfType(child))
                {
                    nProperty.SetValue(parent, child);
                    return;
                }
            }
        }
    }
}
