/*
 * Code-behind for the month picker window: after loading its XAML it sets a new KsWmPickerMonth as
 * DataContext, and ViewModel reads and writes that same DataContext.
 */
using System.Windows;

namespace DordeVex.Control.PickerMonth
{
    /// <summary>
    /// Interaction logic for KsWinPickerMonth.xaml
    /// </summary>
    public partial class KsWinPickerMonth : Window
    {
        public KsWinPickerMonth()
        {
            InitializeComponent();

            this.ViewModel = new KsWmPickerMonth();
        }

        public KsWmPickerMonth ViewModel
        {
            get
            {
                // Returns null if DataContext holds anything other than a KsWmPickerMonth.
                return this.DataContext as KsWmPickerMonth;
            }
            set
            {
                this.DataContext = value;
            }
        }
    }
}
