// Stand-in for the dashboard host, which can't be had: it composes the widget's MEF parts, shows
// them in one window and hands each setting the two pages publish on to the widget.
using System;
using System.ComponentModel.Composition.Hosting;
using System.Windows;
using System.Windows.Controls;
using gallelia.SystemCenter.WebViewControl;

namespace WebViewHost
{
    public static class Program
    {
        /// <summary>
        /// WPF windows and the Application must be created on a single-threaded apartment thread,
        /// so without this attribute building the window below fails.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            // The catalog covers only the assembly that defines WebViewControlSL, so each part
            // requested below must be exported there; GetExportedValue throws when no export, or
            // more than one, matches.
            var container = new CompositionContainer(new AssemblyCatalog(typeof(WebViewControlSL).Assembly));
            var widget = container.GetExportedValue<WebViewControlSL>();
            var configuration = container.GetExportedValue<Configuration>();
            var personalization = container.GetExportedValue<Personalization>();

            // Only a change to Url is passed on, and nothing is copied up front, so the widget
            // keeps its own value until the page first raises the event.
            configuration.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == "Url") widget.Url = configuration.Url;
            };
            personalization.PropertyChanged += (sender, e) =>
            {
                // Names are compared as plain strings, so each case must match the name
                // Personalization raises; any other name is ignored.
                switch (e.PropertyName)
                {
                    case "ShowToolbar": widget.ShowToolbar = personalization.ShowToolbar; break;
                    case "AutoRefresh": widget.AutoRefresh = personalization.AutoRefresh; break;
                    case "RefreshInterval": widget.RefreshInterval = personalization.RefreshInterval; break;
                }
            };

            var settings = new StackPanel { Width = 260 };
            settings.Children.Add(configuration);
            settings.Children.Add(personalization);
            var layout = new DockPanel();
            // The settings column docks left, and the widget, added last, fills the rest because
            // DockPanel's LastChildFill defaults to true.
            DockPanel.SetDock(settings, Dock.Left);
            layout.Children.Add(settings);
            layout.Children.Add(widget);

            // Run blocks until the window closes, and the handlers above keep forwarding changes
            // until then.
            new Application().Run(new Window { Title = "Web view widget", Width = 1024, Height = 700, Content = layout });
        }
    }
}
