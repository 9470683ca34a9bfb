using System.Windows;
using System.Data.EffiProz;

namespace QuadaDor.Explorer
{
    /// <summary>
    /// Interaction logic for Main.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        EfzConnection _connection;

        public MainWindow()
        {
            InitializeComponent();
            _connection = null;
        }

        /// <summary>
        /// Keeps the connection that Connect has opened.
        /// </summary>
        public void SetConnection(EfzConnection connection)
        {
            _connection = connection;
        }

        /// <summary>
        /// Shows the URL of the connected database in the status bar.
        /// </summary>
        public void SetDatabaseUrl(string databaseUrl)
        {
            databaseUrlStatus.Content = databaseUrl;
        }

        private void connectMenuItem_Click(object sender, RoutedEventArgs e)
        {
            Connect connect = new Connect(this);
            connect.Owner = this;
            connect.ShowDialog();
        }

        private void aboutMenuItem_Click(object sender, RoutedEventArgs e)
        {
            About about = new About();
            about.Owner = this;
            about.ShowDialog();
        }
    }
}
