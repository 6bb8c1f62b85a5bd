using System.Windows;
using System.Windows.Markup;

namespace XamlEditor
{
    public static class CloneUIElement
    {
        // A round trip through XAML gives a copy that shares nothing with the source element.
        public static UIElement cloneElement(UIElement Element)
        {
            return XamlReader.Parse(XamlWriter.Save(Element)) as UIElement;
        }
    }
}
