/*
 * Code-behind for the month-input window; the constructor only builds the XAML-defined content
 * through InitializeComponent.
 */
using System.Windows;
using DevComponents.WPF.Controls; // 日入力Control使用 OverviewCalendar


namespace DordeVex.Control.PickerMonth
{
    /// <summary>月入力WINDOW。</summary>
    public partial class KsWinPickerMonth : Window
    {
        #region [Public]
        /// <summary>コンストラクタ。</summary>
        public KsWinPickerMonth()
        {
            InitializeComponent();
        }
        #endregion
    }
}
