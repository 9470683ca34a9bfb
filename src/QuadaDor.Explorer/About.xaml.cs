using System.Windows;
using System.Windows.Controls;

namespace QuadaDor.Explorer
{
    /// <summary>
    /// Interaction logic for About.xaml
    /// </summary>
    public partial class About : Window
    {
        /// <summary>
        /// Shows fixed content from XAML only. It has no behaviour of its own.
        /// </summary>
        public About()
        {
            InitializeComponent();
        }
    }
}
