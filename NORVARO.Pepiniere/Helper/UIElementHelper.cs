/*
 * Deep-copies a WPF element by writing it to a XAML string and parsing that string back into a
 * new, independent element tree.
 */
using System.IO;
using System.Windows;
using System.Windows.Markup;
using System.Xml;

namespace NORVARO.Pepiniere.Helper
{
    public static class UiElementExtention
    {
        public static UIElement Clone(this UIElement el)
        {
            return DeserializeUIElement(Serialize(el));
        }

        static UIElement DeserializeUIElement(this string str)
        {
            using (StringReader sr = new StringReader(str))
            using (XmlReader xmlReader = XmlReader.Create(sr))
            {
                // The cast requires the parsed XAML root to be a UIElement, and both readers are
                // disposed once loading finishes.
                return (UIElement)XamlReader.Load(xmlReader);
            }
        }

        public static string Serialize(this UIElement el)
        {
            // Event handlers attached in code are not written out, so the clone lacks them.
            return XamlWriter.Save(el);
        }
    }
}
