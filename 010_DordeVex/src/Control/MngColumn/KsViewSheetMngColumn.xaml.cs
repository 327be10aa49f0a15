/*
 * Code-behind for a user control whose only work is loading its XAML content.
 */
using System.Windows;
using System.Windows.Controls;

namespace DordeVex.Control.MngColumn
{
    public partial class KsViewSheetMngColumn : UserControl
    {
        public KsViewSheetMngColumn()
        {
            InitializeComponent();
        }
    }
}
