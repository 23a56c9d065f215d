using System;
using System.Reflection;
using XtremeReportControl;
using Xunit;

namespace iFetch.Tests
{
    // The event providers of the report control's interop, as a COM client of the control would use them.
    public class InteropTests
    {
        [Fact]
        public void RemovingAHandlerThatWasNeverAddedOrTwiceChangesNothing()
        {
            Type provider = typeof(_DReportControlEvents_MeasureRowEventHandler).Assembly.GetType("XtremeReportControl._DReportControlEvents_EventProvider");
            object events = Activator.CreateInstance(provider, BindingFlags.Instance | BindingFlags.Public, null, new object[] { null }, null);
            _DReportControlEvents_MeasureRowEventHandler handler = delegate(ReportRow row, int hDC, int width, ref int height) { };
            MethodInfo remove = provider.GetMethod("remove_MeasureRow");
            remove.Invoke(events, new object[] { handler });
            remove.Invoke(events, new object[] { handler });
        }
    }
}
