/*
 * Defines an attached Uri property for content controls that merges a precompiled resource
 * dictionary into the control's resources when it is set. When the type is first used, the static
 * constructor reads each entry of the assembly's compiled resource set, named "<assembly
 * name>.g.resources". It parses each stream entry through XamlReader's non-public LoadBaml method,
 * found by reflection, and caches the result by entry name. The change callback then maps the
 * given source path to a .baml name, looks it up in that cache and merges the match, so no
 * resource stream is read at that point.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using SeldeVan.Baf.Utility.Tracing;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Views.AttachedProperties
{
    /// <summary>
    /// The ContentControl attached properties.
    /// </summary>
    public class ContentControlAttachedProperties
    {
        /// <summary>
        /// Keyed by the entry name as stored in the resource set; entries whose parse threw are
        /// absent, and the first entry for a name wins.
        /// </summary>
        private static readonly Dictionary<string, ResourceDictionary> Resources;
        /// <summary>
        /// Looked up on the first ReadBaml call and reused for every later entry.
        /// </summary>
        private static MethodInfo readBamlMethodInfo = null;

        public static readonly DependencyProperty RuntimeSourceProperty = DependencyProperty.RegisterAttached("RuntimeSource",
            typeof(Uri),
            typeof(ContentControlAttachedProperties),
            new PropertyMetadata(
                (o, args) =>
                {
                    var contentControl = o as ContentControl;
                    var source = args.NewValue as Uri;

                    // Clearing the property or setting an empty Uri does nothing, and dictionaries
                    // merged earlier stay in place.
                    if (contentControl == null || source == null || string.IsNullOrEmpty(source.ToString()))
                    {
                        return;
                    }

                    // Example: a source of "/Views/Styles/Buttons.xaml" becomes
                    // "/Views/Styles/Buttons.baml", and the next line trims the leading slash to
                    // "Views/Styles/Buttons.baml".
                    var bamlUri = new Uri(Path.ChangeExtension(source.ToString(), @".baml"), UriKind.Relative);

                    var bamlName = bamlUri.ToString().TrimStart('/');
                    // A key matches when it equals the name or ends with "/" plus the name,
                    // ignoring case, so "Buttons.baml" also matches "views/styles/buttons.baml";
                    // if several keys qualify, the dictionary's enumeration order picks one.
                    var resource = Resources.FirstOrDefault(i => i.Key.Equals(bamlName, StringComparison.InvariantCultureIgnoreCase)
                        || i.Key.EndsWith("/" + bamlName, StringComparison.InvariantCultureIgnoreCase));
                    // FirstOrDefault on a dictionary yields a default pair with a null key when
                    // nothing matches, so an empty key means no cached resource was found.
                    if (string.IsNullOrEmpty(resource.Key))
                    {
                        return;
                    }

                    // The dictionary is added to the merged list, not swapped in, so earlier
                    // merges remain.
                    contentControl.Resources.MergedDictionaries.Add(resource.Value);
                }));

        static ContentControlAttachedProperties()
        {
            Resources = new Dictionary<string, ResourceDictionary>();

            var assembly = typeof(ContentControlAttachedProperties).Assembly;
            var resourceLocatorUri = string.Format(@"{0}.g.resources", assembly.GetName().Name);

            using (var stream = assembly.GetManifestResourceStream(resourceLocatorUri))
            using (var resourceReader = new ResourceReader(stream))
            {
                resourceReader
                    .Cast<DictionaryEntry>()
                    .ToList()
                    .ForEach(entry =>
                    {
                        var resourceFileName = (string)entry.Key;

                        using (var unmanagedMemoryStream = entry.Value as UnmanagedMemoryStream)
                        {
                            if (unmanagedMemoryStream == null)
                            {
                                return;
                            }

                            // The entry is copied into a managed buffer so it can be parsed from a
                            // MemoryStream independent of the resource stream disposed by the
                            // using block.
                            var buffer = new byte[unmanagedMemoryStream.Length];
                            unmanagedMemoryStream.Read(buffer, 0, buffer.Length);

                            // A failed parse is traced and skipped, so one bad entry does not stop
                            // the remaining entries from loading.
                            try
                            {
                                var resourceDictionary = ReadBaml(new MemoryStream(buffer));
                                if (!Resources.ContainsKey(resourceFileName))
                                {
                                    Resources.Add(resourceFileName, resourceDictionary);
                                }
                            }
                            catch (Exception exception)
                            {
                                Tracer.TraceException(exception);
                            }
                        }
                    });
            }
        }

        public static Uri GetRuntimeSource(ContentControl contentControl)
        {
            return (Uri)contentControl.GetValue(RuntimeSourceProperty);
        }

        public static void SetRuntimeSource(ContentControl contentControl, Uri uri)
        {
            contentControl.SetValue(RuntimeSourceProperty, uri);
        }

        private static ResourceDictionary ReadBaml(Stream stream)
        {
            if (readBamlMethodInfo == null)
            {
                var type = typeof(XamlReader);
                readBamlMethodInfo = type.GetMethod(@"LoadBaml", BindingFlags.NonPublic | BindingFlags.Static);
            }

            // Arguments are the stream, a fresh parser context, null and false; when the loaded
            // root is not a ResourceDictionary, the cast on the next line yields null.
            var result = readBamlMethodInfo.Invoke(null, new object[] { stream, new ParserContext(), null, false });

            return result as ResourceDictionary;
        }
    }
}
