using System;
using System.Windows;
using System.Windows.Controls;

namespace gallelia.SystemCenter.WebViewControl
{
    //http://social.msdn.microsoft.com/Forums/en-CA/silverlightapp/thread/92b7db4f-d9c4-4be0-858f-4c8a5a85d880
    public static class WebBrowserBehaviors
    {
        /// <summary>
        /// Register the DependencyProperty that we will bind to
        /// Dependency Property to make the silverlight WebBrowser Source property bindable
        /// </summary>
        public static readonly DependencyProperty BindableSourceProperty = 
            DependencyProperty.RegisterAttached("BindableSource", typeof(object), typeof(WebBrowserBehaviors), 
            new PropertyMetadata(null, BindableSourcePropertyChanged));

        /// <summary>
        /// Get method for the Dependency Property
        /// </summary>
        /// <param name="obj">The DependencyObject used to read the properety</param>
        /// <returns>the value of the property</returns>
        public static object GetBindableSource(DependencyObject obj)
        {
            return obj.GetValue(BindableSourceProperty);
        }

        /// <summary>
        /// Set method for the Dependency Property
        /// </summary>
        /// <param name="obj">The DependencyObject that this property will belong to (usually set by the property binding)</param>
        /// <param name="value">The value that was set (useful for debugging when wanting to view the value)</param>
        public static void SetBindableSource(DependencyObject obj, object value)
        {
            obj.SetValue(BindableSourceProperty, value);
        }

        /// <summary>
        /// This method will get called whenever our Dependency Property is changed due to binding
        /// A string without http:// or https:// is prefixed with http://, a Uri is used as it is, any other value is ignored
        /// If the DependancyProperty did not point to a WebBrowser control we will return imidiatley back
        /// </summary>
        /// <param name="o">Dependency Object that was changed (should be our WebBrowser control)</param>
        /// <param name="e">Arguments of the Dependancy Changed event</param>
        public static void BindableSourcePropertyChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            WebBrowser webBrowser = o as WebBrowser;

            // The attached property can be set on any element; only a WebBrowser is navigated,
            // others keep the value with no effect.
            if (webBrowser == null)
            {
                return;
            }

            Uri newSource = null;

            try
            {
                if (e.NewValue is string)
                {
                    string stringValue = e.NewValue as string;
                    if (stringValue.ToLower().StartsWith("http://") || stringValue.ToLower().StartsWith("https://"))
                    {
                        newSource = string.IsNullOrWhiteSpace(stringValue) ? null : new Uri(stringValue);
                    }
                    else
                    {
                        newSource = string.IsNullOrWhiteSpace(stringValue) ? null : new Uri(String.Format("http://{0}",stringValue));
                    }
                    
                }
                else if (e.NewValue is Uri)
                {
                    newSource = e.NewValue as Uri;
                }
                else
                {
                    // Values that are neither string nor Uri, including null, leave the current
                    // page as it is.
                    return;
                }
                // A malformed address throws in the Uri constructor before this assignment, so the
                // browser keeps its previous page.
                webBrowser.Source = newSource;
            }
            catch (Exception) { }

        }
    }
}
