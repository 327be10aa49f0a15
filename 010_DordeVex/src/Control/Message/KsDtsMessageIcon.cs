/*
 * Chooses the data template for a message icon from its MessageBoxImage value, looking the
 * template up by resource key from the container element.
 */
using System.Windows;
using System.Windows.Controls;

namespace DordeVex.Control.Message
{
    class KsDtsMessageIcon : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // Null comes back when the item is null or the container is not a FrameworkElement.
            DataTemplate dtReturn = null;

            FrameworkElement element = container as FrameworkElement;

            if (item != null && element != null)
            {
                // The item must be a boxed MessageBoxImage; any other non-null type makes this
                // cast throw.
                MessageBoxImage type = (MessageBoxImage)item;
                // Warning and Exclamation share the warning template and Question has its own.
                // Every other value, Error and None included, gets the information template.
                // FindResource throws if a key is not found.
                if (type == MessageBoxImage.Warning)
                    dtReturn = element.FindResource("m_dtWarning") as DataTemplate;
                else if (type == MessageBoxImage.Exclamation)
                    dtReturn = element.FindResource("m_dtWarning") as DataTemplate;
                else if (type == MessageBoxImage.Question)
                    dtReturn = element.FindResource("m_dtQuestion") as DataTemplate;
                else
                    dtReturn = element.FindResource("m_dtInfomation") as DataTemplate;
            }

            return dtReturn;
        }
    }
}
