/*
 * A shared, exported user control that edits one URL string through a text box and raises
 * PropertyChanged for "Url" whenever it changes. The Url setter and the text box's change handler
 * both lead to the stored value, so a URL typed by the user and one assigned in code each end up
 * in _Url and produce a notification.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.ComponentModel.Composition;
using System.ComponentModel;

namespace gallelia.SystemCenter.WebViewControl
{
    [Export]
    [PartCreationPolicy(CreationPolicy.Shared)]
    public partial class Configuration : UserControl, INotifyPropertyChanged
    {
        //see WebViewControlSL.Url
        string _Url;
        public string Url 
        {
            get
            {
                return _Url;
            }
            set
            {
                _Url = value;
                // Writing the text box makes a URL assigned in code visible. The text box handler
                // then assigns Url again from that text.
                tbURL.Text = value;
                OnPropertyChanged("Url");
            }
        }

        public Configuration()
        {
            InitializeComponent();
        }

        //see http://social.msdn.microsoft.com/forums/en-US/silverlightcourse/thread/67850a66-e735-4eb1-adfa-4434e09c07e5
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private void tbURL_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Routing typed text through the Url setter keeps _Url in step with the box and raises
            // the "Url" notification.
            Url = tbURL.Text;
        }
    }
}
