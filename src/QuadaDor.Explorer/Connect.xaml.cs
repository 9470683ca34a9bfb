/*
 * Collects settings for an EffiProz database connection and opens it. The type combo box chooses
 * memory, file, server or webserver mode. Its selection handler enables or hides the host, port
 * and SSL fields and resizes the window to match. The OK handler builds a connection string and a
 * readable database URL side by side, then opens the connection. On success it passes both to the
 * parent window and closes with a true DialogResult; on any failure it shows the error and leaves
 * the dialog open.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Data.EffiProz;
using System.Data.Common;
using Microsoft.Win32;
using System.Windows.Threading;

namespace QuadaDor.Explorer
{
    /// <summary>
    /// Interaction logic for Connect.xaml
    /// </summary>
    /// 
    public partial class Connect : Window
    {
        /// <summary>
        /// Set only by the second constructor; it receives the opened connection and URL when OK
        /// succeeds.
        /// </summary>
        MainWindow _parent;
        public Connect()
        {
            InitializeComponent();
            _parent = null;
        }

        public Connect(MainWindow parent)
        {
            InitializeComponent();
            _parent = parent;
        }

        private void cancelButton_Click(object sender, RoutedEventArgs e)
        {
            // A false DialogResult tells the ShowDialog caller that no connection was made.
            this.DialogResult = false;
            this.Close();
        }

        /// <summary>
        /// Index 0 is memory, 1 file, 2 server and 3 webserver, the same order the switch in
        /// okButton_Click uses.
        /// </summary>
        private void typeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (typeComboBox.SelectedIndex == 0)
                {
                    browseButton.IsEnabled = false;

                    hostLabel.IsEnabled = false;
                    portLabel.IsEnabled = false;
                    hostTextBox.IsEnabled = false;
                    portTextBox.IsEnabled = false;
                    sslCheckBox.IsEnabled = false;

                    // Rows 2 and 3 hold the host and port fields; setting their height to zero
                    // hides them, and the window shrinks to 230 so no blank space is left.
                    grid1.RowDefinitions[2].Height = new GridLength(0);
                    grid1.RowDefinitions[3].Height = new GridLength(0);
                    this.Height = 230;
                }
                else if (typeComboBox.SelectedIndex == 1)
                {
                    browseButton.IsEnabled = true;

                    hostLabel.IsEnabled = false;
                    portLabel.IsEnabled = false;
                    hostTextBox.IsEnabled = false;
                    portTextBox.IsEnabled = false;
                    sslCheckBox.IsEnabled = false;

                    grid1.RowDefinitions[2].Height = new GridLength(0);
                    grid1.RowDefinitions[3].Height = new GridLength(0);
                    this.Height = 230;
                }
                else if (typeComboBox.SelectedIndex == 2 || typeComboBox.SelectedIndex == 3)
                {
                    browseButton.IsEnabled = false;

                    hostLabel.IsEnabled = true;
                    portLabel.IsEnabled = true;
                    hostTextBox.IsEnabled = true;
                    portTextBox.IsEnabled = true;
                    sslCheckBox.IsEnabled = true;

                    grid1.RowDefinitions[2].Height = new GridLength(35);
                    grid1.RowDefinitions[3].Height = new GridLength(35);
                    this.Height = 300;

                    // Defaults are written only into empty boxes. Switching from server to
                    // webserver therefore keeps the 9001 already entered rather than changing it
                    // to 80.
                    hostTextBox.Text = (string.IsNullOrEmpty(hostTextBox.Text)) ? "localhost" : hostTextBox.Text;

                    portTextBox.Text = (string.IsNullOrEmpty(portTextBox.Text)) ? (typeComboBox.SelectedIndex == 2 ? "9001" : "80") : portTextBox.Text;
                }
            }
            catch (Exception) { }
        }

        private void browseButton_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.FileName = "";
            openFileDialog.DefaultExt = ".properties";
            openFileDialog.Filter = "EffiProz Database Properties File (.properties)|*.properties";

            Nullable<bool> result = openFileDialog.ShowDialog();

            if (result == true)
            {
                // Drops the last 11 characters, the length of ".properties", so
                // "C:\db\test.properties" becomes "C:\db\test".
                databaseTextBox.Text = openFileDialog.FileName.Substring(0, openFileDialog.FileName.Length - 11);
            }
        }

        private void okButton_Click(object sender, RoutedEventArgs e)
        {
            EfzConnection connection = null;
            EfzConnectionStringBuilder connectionString = null;

            // A display label built alongside the connection string and later handed to
            // SetDatabaseUrl.
            string databaseUrl = string.Empty;

            try
            {
                connectionString = new EfzConnectionStringBuilder();


                switch (typeComboBox.SelectedIndex)
                {
                    case 0:
                        connectionString.ConnectionType = "memory";

                        databaseUrl += "memory";
                        break;

                    case 1:
                        connectionString.ConnectionType = "file";

                        databaseUrl += "file";
                        break;

                    case 2:
                        connectionString.ConnectionType = "server";

                        databaseUrl += "server";

                        // int.Parse rejects a non-numeric port with an exception, which the catch
                        // below reports. With "localhost" and "9001", DataSource becomes
                        // "localhost:9001" and the URL becomes "server:localhost:9001".
                        connectionString.DataSource = hostTextBox.Text + ":" + int.Parse(portTextBox.Text);
                        databaseUrl += ":" + connectionString.DataSource;

                        if (sslCheckBox.IsChecked == true)
                        {
                            databaseUrl += ":" + "ssl";
                            connectionString.Ssl = true;
                        }
                        break;

                    case 3:
                        connectionString.ConnectionType = "webserver";

                        databaseUrl += "webserver";

                        connectionString.DataSource = hostTextBox.Text + ":" + int.Parse(portTextBox.Text);
                        databaseUrl += ":" + connectionString.DataSource;

                        if (sslCheckBox.IsChecked == true)
                        {
                            databaseUrl += ":" + "ssl";
                            connectionString.Ssl = true;
                        }
                        break;

                    default:
                        throw new Exception("Invalid connection type.");
                }

                // Checked after the type step, so an empty database name fails in every mode.
                if (string.IsNullOrEmpty(databaseTextBox.Text))
                    throw new Exception("Invalid datasource");

                connectionString.InitialCatalog = databaseTextBox.Text;
                databaseUrl += "://" + connectionString.InitialCatalog;

                connectionString.User = userTextBox.Text;

                connectionString.Password = passwordTextBox.Password;

                connection = new EfzConnection(connectionString.ConnectionString);

                // Opening here means bad credentials or an unreachable host are reported in this
                // dialog rather than later.
                connection.Open();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to connect to the database.\n Error: " + ex.Message, "Connection Error",
                    MessageBoxButton.OK, MessageBoxImage.Error);

                // Returning keeps the dialog open for corrections and leaves the parent unchanged.
                return;
            }

            // The parent is updated only after Open has succeeded.
            _parent.SetConnection(connection);
            _parent.SetDatabaseUrl(databaseUrl);
            this.DialogResult = true;
            this.Close();
        }
    }

   
}
