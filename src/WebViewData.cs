using System.ComponentModel;

namespace gallelia.SystemCenter.WebViewControl
{
    /// <summary>
    /// This class holds all the values for our Content marked as editable
    /// </summary>
    public class WebViewData : INotifyPropertyChanged
    {
        /// <summary>
        /// Private variables for all properties
        /// </summary>
        private string _WebURL = string.Empty;
        /// <summary>
        /// Defaults match the control: no toolbar and no refresh until the host or the settings
        /// panels set them.
        /// </summary>
        private bool _ShowToolbar = false;
        private bool _AutoRefresh = false;
        /// <summary>
        /// In seconds; the control converts this into its timer interval with new TimeSpan(0, 0,
        /// value).
        /// </summary>
        private int _RefreshInterval = 60;

        /// <summary>
        /// Property that holds the latest WebURL
        /// </summary>
        public string WebURL
        {
            get
            {
                return _WebURL;
            }
            set
            {
                // Raising the event only on a real change keeps bindings and the control's timer
                // handler from reacting to a repeated value.
                if (_WebURL != value)
                {
                    _WebURL = value;
                    OnPropertyChanged("WebURL");
                }
            }
        }

        /// <summary>
        /// Property that holds the latest ShowToolbar
        /// </summary>
        public bool ShowToolbar
        {
            get
            {
                return _ShowToolbar;
            }
            set
            {
                if (_ShowToolbar != value)
                {
                    _ShowToolbar = value;
                    OnPropertyChanged("ShowToolbar");
                }
            }
        }

        /// <summary>
        /// Property that holds the latest AutoRefresh
        /// </summary>
        public bool AutoRefresh
        {
            get
            {
                return _AutoRefresh;
            }
            set
            {
                if (_AutoRefresh != value)
                {
                    _AutoRefresh = value;
                    OnPropertyChanged("AutoRefresh");
                }
            }
        }

        /// <summary>
        /// Property that holds the latest RefreshInterval
        /// </summary>
        public int RefreshInterval
        {
            get
            {
                return _RefreshInterval;
            }
            set
            {
                if (_RefreshInterval != value)
                {
                    // No range check here: the control's timer ignores zero or a negative count.
                    _RefreshInterval = value;
                    OnPropertyChanged("RefreshInterval");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copying the handler to a local is not done, so this relies on subscribers being added
        /// and removed on the UI thread only.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
