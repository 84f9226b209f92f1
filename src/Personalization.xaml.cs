/*
 * A shared, exported user control that edits three settings: a toolbar flag, an auto-refresh flag
 * and a refresh interval in whole numbers. Each property setter stores the value, mirrors it into
 * its check box or text box, and raises PropertyChanged with the property's name. The control
 * handlers read user input back into those setters. The interval text is parsed and checked before
 * it is accepted.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.ComponentModel.Composition;
using System.ComponentModel;

namespace gallelia.SystemCenter.WebViewControl
{
    [PartCreationPolicy(CreationPolicy.Shared)]
    [Export]
    public partial class Personalization : UserControl, INotifyPropertyChanged
    {
        //see WebViewControlSL.ShowToolbar
        bool _ShowToolbar;
        public bool ShowToolbar
        {
            get
            {
                return _ShowToolbar;
            }
            set
            {
                _ShowToolbar = value;
                cbShowToolbar.IsChecked = value;
                OnPropertyChanged("ShowToolbar");
            }
        }

        //see WebViewControlSL.AutoRefresh
        bool _AutoRefresh;
        public bool AutoRefresh
        {
            get
            {
                return _AutoRefresh;
            }
            set
            {
                _AutoRefresh = value;
                cbAutoRefresh.IsChecked = value;
                OnPropertyChanged("AutoRefresh");
            }
        }

        //see WebViewControlSL.RefreshInterval
        private int _RefreshInterval = 60;
        public int RefreshInterval
        {
            get
            {
                return _RefreshInterval;
            }
            set
            {
                // The setter stores any value, including zero or a negative one. Only typed text
                // goes through the range check in the handler below.
                _RefreshInterval = value;
                tbRefreshInterval.Text = value.ToString();
                OnPropertyChanged("RefreshInterval");
            }
        }


        public Personalization()
        {
            InitializeComponent();
        }

        /// <summary>
        /// see http://social.msdn.microsoft.com/forums/en-US/silverlightcourse/thread/67850a66-e735-4eb1-adfa-4434e09c07e5
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// see http://social.msdn.microsoft.com/forums/en-US/silverlightcourse/thread/67850a66-e735-4eb1-adfa-4434e09c07e5
        /// </summary>
        /// <param name="propertyName"></param>
        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private void cbShowToolbar_Checked(object sender, RoutedEventArgs e)
        {
            // GetValueOrDefault turns an indeterminate (null) check state into false.
            this.ShowToolbar = cbShowToolbar.IsChecked.GetValueOrDefault(); 
        }

        private void cbAutoRefresh_Checked(object sender, RoutedEventArgs e)
        {
            this.AutoRefresh = cbAutoRefresh.IsChecked.GetValueOrDefault();
            // Runs after AutoRefresh is assigned, so the interval box is enabled only while auto
            // refresh is on.
            tbRefreshInterval.IsEnabled = this.AutoRefresh;
        }

        private void tbRefreshInterval_TextChanged(object sender, TextChangedEventArgs e)
        {
            int parsed = 0;
            // Text that is not a whole number above zero leaves RefreshInterval at its last valid
            // value and shows the warning.
            if (int.TryParse(tbRefreshInterval.Text,out parsed) && parsed > 0)
            {
                // For example, "90" sets 90 and hides both warnings. "0", "-5" or "1.5" all fail,
                // so a previous value such as 60 stays.
                RefreshInterval = parsed;
                this.WarningImage.Visibility = Visibility.Collapsed;
                this.WarningText.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.WarningImage.Visibility = Visibility.Visible;
                this.WarningText.Visibility = Visibility.Visible;
            }
            

        }
    }
}
