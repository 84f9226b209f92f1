using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Windows.Threading;

namespace gallelia.SystemCenter.WebViewControl
{
    /// <summary>
    /// This is the visual part of our Silverlight Web Control
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.Shared)]
    public partial class WebViewControlSL : UserControl, INotifyPropertyChanged
    {

        DispatcherTimer timer = new DispatcherTimer();
        private Uri _CurrentUri;

        public WebViewControlSL()
        {
            InitializeComponent();
            timer.Tick += new EventHandler(timer_Tick);
            // Starts at 60 seconds, matching WebViewData's default; a RefreshInterval change
            // replaces it.
            timer.Interval = new TimeSpan(0, 0, 60);
            webBrowserControl.LoadCompleted += new System.Windows.Navigation.LoadCompletedEventHandler(webBrowserControl_LoadCompleted);
            // The same WebViewData instance the XAML uses as DataContext, so writing to it here
            // updates the bindings.
            webViewData = (WebViewData)Resources["webViewDataInstance"];
            // The timer follows AutoRefresh and RefreshInterval through this handler instead of
            // through the setters below.
            webViewData.PropertyChanged += new PropertyChangedEventHandler(webViewData_PropertyChanged);
        }

        /// <summary>
        /// Backing field of Url
        /// </summary>
        private string _Url = string.Empty;

        /// <summary>
        /// Property used eg for binding
        /// This will return the last value this property was set to
        /// </summary>
        public string Url
        {
            get
            {
                return _Url;
            }
            set
            {
                // Only Url skips unchanged values; the other setters always forward, and
                // WebViewData drops repeats itself.
                if (_Url != value)
                {
                    _Url = value;
                    webViewData.WebURL = value;
                }
            }
        }

        private bool _ShowToolbar = false;

        /// <summary>
        /// Property used eg for binding
        /// This will return the last value this property was set to
        /// </summary>
        public bool ShowToolbar
        {
            get
            {
                return _ShowToolbar;
            }
            set
            {
                _ShowToolbar = value;
                webViewData.ShowToolbar = value;
            }
        }

        private bool _AutoRefresh = false;

        /// <summary>
        /// Property used eg for binding
        /// This will return the last value this property was set to
        /// </summary>
        public bool AutoRefresh
        {
            get
            {
                return _AutoRefresh;
            }
            set
            {
                _AutoRefresh = value;
                webViewData.AutoRefresh = value;
            }
        }

        /// <summary>
        /// Starts at 0 while WebViewData starts at 60, so the getter reports 0 until the host sets
        /// a value.
        /// </summary>
        private int _RefreshInterval = 0;

        /// <summary>
        /// Property used eg for binding
        /// This will return the last value this property was set to
        /// </summary>
        public int RefreshInterval
        {
            get
            {
                return _RefreshInterval;
            }
            set
            {
                _RefreshInterval = value;
                webViewData.RefreshInterval = value;
            }
        }

        /// <summary>
        /// Make the webViewData elements available for binding
        /// </summary>
        public WebViewData webViewData;

        private void webViewData_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "AutoRefresh")
            {
                if (webViewData.AutoRefresh)
                {
                    timer.Start();
                }
                else
                {
                    timer.Stop();
                }
                
            }
            else if (e.PropertyName == "RefreshInterval" && webViewData.RefreshInterval > 0)
            {
                // The value is whole seconds, e.g. 90 gives 1 minute 30 seconds. Zero or a negative
                // count leaves the interval as it was.
                timer.Interval = new TimeSpan(0,0,webViewData.RefreshInterval);
            }
        }

        /// <summary>
        /// Needed for handling of the multiple property notifications
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Needed for handling of the multiple property notifications
        /// </summary>
        /// <param name="propertyName">The name of the property that was changed</param>
        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        ///  This method gets called after the timer time until the expiery
        ///  The current Uri is set again to refresh the displayed report
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_Tick(object sender, EventArgs e)
        {
            // Reloads the page last loaded, not the configured address, so a page the user browsed
            // to stays in view. Before any page has loaded this is null.
            webBrowserControl.Source = _CurrentUri;
        }

        /// <summary>
        /// Every time that a new Url was loaded we store it as the current Uri so we know what to refresh
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void webBrowserControl_LoadCompleted(object sender, System.Windows.Navigation.NavigationEventArgs e)
        {
                // Updated on every completed load, including links followed inside the page, so
                // the refresh follows the user.
                _CurrentUri = e.Uri; 
        }

        private void ButtonHome_Click(object sender, RoutedEventArgs e)
        {
            string homeUrl = webViewData.WebURL;
            if (!string.IsNullOrWhiteSpace(homeUrl) && !homeUrl.ToLower().StartsWith("http://") && !homeUrl.ToLower().StartsWith("https://"))
            {
                homeUrl = String.Format("http://{0}", homeUrl);
            }
            Uri homeUri;
            // An address that still fails to parse, or an empty one, leaves the page unchanged
            // instead of throwing.
            if (Uri.TryCreate(homeUrl, UriKind.Absolute, out homeUri))
            {
                webBrowserControl.Source = homeUri;
            }
        }
    }
}
