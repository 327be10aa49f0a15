/*
 * Chooses the data template for a message dialog's button area from a MessageBoxButton value,
 * fetching one of four templates by resource key through the container element.
 */
using System.Windows;
using System.Windows.Controls;

namespace DordeVex.Control.Message
{

    /// <summary>
    /// メッセージダイアログで表示するボタンを選択するデータテンプレートセレクタクラスです。
    /// </summary>
    internal class KsDtsMessage : DataTemplateSelector
    {

        #region PublicMethod

        /// <summary>
        /// コンテンツのデータテンプレートを取得します。
        /// </summary>
        /// <param name="item">コンテンツ</param>
        /// <param name="container">データテンプレート</param>
        /// <returns>データテンプレート</returns>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            DataTemplate dt = null;
            FrameworkElement ui = container as FrameworkElement;

            // A null item, or a container that is not a FrameworkElement, returns null, so no
            // template is selected.
            if (null != item && null != ui)
            {
                // Unboxing throws InvalidCastException if the item is not a boxed
                // MessageBoxButton.
                MessageBoxButton button = (MessageBoxButton)item;

                if (MessageBoxButton.OK == button)
                {
                    // FindResource searches up from the container through the element tree and
                    // application resources and throws if the key is absent; a resource that is
                    // not a DataTemplate becomes null through as.
                    dt = ui.FindResource("m_dtOK") as DataTemplate;
                }
                else if (MessageBoxButton.OKCancel == button)
                {
                    dt = ui.FindResource("m_dtOKCancel") as DataTemplate;
                }
                else if (MessageBoxButton.YesNo == button)
                {
                    dt = ui.FindResource("m_dtYesNo") as DataTemplate;
                }
                else if (MessageBoxButton.YesNoCancel == button)
                {
                    dt = ui.FindResource("m_dtYesNoCancel") as DataTemplate;
                }
            }

            // An enum value outside the four named members matches no branch and returns null.
            return dt;
        }

        #endregion

    }
}
