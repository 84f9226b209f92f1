/*
 * Checks WebViewData's change notification by subscribing a recorder to PropertyChanged, assigning
 * the four settings and comparing the names it collected. A new value must raise one event per
 * setting, in assignment order, while assigning an equal value must raise none.
 */
using System.Collections.Generic;
using Xunit;

namespace gallelia.SystemCenter.WebViewControl.Tests
{
    public class WebViewDataTests
    {
        /// <summary>
        /// The returned list fills as events arrive, so only changes made after this call are
        /// recorded.
        /// </summary>
        private static List<string> RecordChanges(WebViewData data)
        {
            var raised = new List<string>();
            data.PropertyChanged += (sender, e) => raised.Add(e.PropertyName);
            return raised;
        }

        [Fact]
        public void EachSettingRaisesPropertyChangedUnderItsOwnNameWhenItChanges()
        {
            var data = new WebViewData();
            var raised = RecordChanges(data);

            data.WebURL = "example.org";
            data.ShowToolbar = true;
            data.AutoRefresh = true;
            data.RefreshInterval = 90;

            // Equal also compares order, so each assignment must raise exactly one event, in this
            // sequence.
            Assert.Equal(new[] { "WebURL", "ShowToolbar", "AutoRefresh", "RefreshInterval" }, raised);
        }

        [Fact]
        public void RepeatedValueRaisesNothing()
        {
            // The initializer runs before the recorder subscribes, so these first assignments are
            // not counted.
            var data = new WebViewData { WebURL = "example.org", ShowToolbar = true, AutoRefresh = true, RefreshInterval = 90 };
            var raised = RecordChanges(data);

            data.WebURL = "example.org";
            data.ShowToolbar = true;
            data.AutoRefresh = true;
            data.RefreshInterval = 90;

            Assert.Empty(raised);
        }
    }
}
