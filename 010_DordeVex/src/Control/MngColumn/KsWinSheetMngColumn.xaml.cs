/*
 * Window code-behind that loads its XAML and gives itself a new KsWmSheetMngColumn as DataContext.
 * ViewModel reads DataContext back and returns null if it holds another type.
 */
using System.Windows;

namespace DordeVex.Control.MngColumn
{
    /// <summary>
    /// KsWinSheetMngColumn.xaml の相互作用ロジック
    /// </summary>
    public partial class KsWinSheetMngColumn : Window
    {
        public KsWinSheetMngColumn()
        {
            InitializeComponent();

            ViewModel = new KsWmSheetMngColumn();
        }

        public KsWmSheetMngColumn ViewModel
        {
            get { return DataContext as KsWmSheetMngColumn; }
            set { DataContext = value; }
        }
    }
}
