/*
 * Code-behind for the message window: after loading its XAML it sets a new KsWmMessage as
 * DataContext, and ViewModel reads and writes that same DataContext.
 */
using System.Windows;

namespace DordeVex.Control.Message
{
    /// <summary>
    /// KsWinMessage.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class KsWinMessage : Window
    {
        public KsWinMessage()
        {
            InitializeComponent();

            this.ViewModel = new KsWmMessage();
        }

        public KsWmMessage ViewModel
        {
            get
            {
                // Returns null if DataContext now holds something that is not a KsWmMessage.
                return this.DataContext as KsWmMessage;
            }
            set
            {
                this.DataContext = value;
            }
        }
    }
}
