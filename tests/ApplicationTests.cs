/*
 * Checks TotalRecorderApplication's fixed input levels and the action calls it forwards, as seen
 * in the recorder's call log. It also checks staged add-on parameter changes and event delivery
 * through the event provider. StandIn.Log returns the lines logged since the last read and so
 * empties the log; reading it once first drops calls made by earlier code.
 */
using System;
using Xunit;

namespace TotalRecorderLib.Tests
{
    public class ApplicationTests
    {
        [Fact]
        public void LevelsAndRecordingActionsReachTheRecorder()
        {
            TotalRecorderApplication app = new TotalRecorderApplication();
            Assert.Equal(0.5, app.get_Level(0));
            Assert.Equal(0.25, app.get_Level(1));
            // Only channels 0 and 1 exist; asking for 2 is refused.
            Assert.Throws<ArgumentException>(() => app.get_Level(2));

            // Empties the log so that the assertion below sees only these four calls, in call
            // order.
            StandIn.Log();
            app.ClearPreRecording();
            app.FindNextSplitPoint();
            app.SaveAsSplit();
            app.Quit();
            Assert.Equal(new[] { "Application.ClearPreRecording()", "Application.FindNextSplitPoint()",
                "Application.SaveAsSplit()", "Application.Quit()" }, StandIn.Log());
        }

        [Fact]
        public void AddonParameterChangesApplyOnExecute()
        {
            TotalRecorderApplication app = new TotalRecorderApplication();
            int addon = app.get_AddonNumber("Noise Gate");
            int parameter = app.get_AddonParamNumber(addon, "Attack");
            Assert.Equal("Attack", app.get_AddonParamName(addon, parameter));
            double before = app.get_AddonParamValue(addon, parameter);

            // The set is only staged, so reading back before AddonExecuteChanges still gives the
            // old value.
            app.set_AddonParamValue(addon, parameter, before + 12.5);
            Assert.Equal(before, app.get_AddonParamValue(addon, parameter));
            app.AddonExecuteChanges(addon);
            Assert.Equal(before + 12.5, app.get_AddonParamValue(addon, parameter));

            // An unknown add-on name throws instead of returning a number.
            Assert.Throws<ArgumentException>(() => app.get_AddonNumber("Reverb"));
        }

        /// <summary>
        /// Mono cannot hook up app.OnMajorEvent itself, so the test makes the event provider with
        /// the created application, as the .NET Framework runtime does.
        /// </summary>
        [Fact]
        public void EventsReachTheirOwnHandlersUntilRemovedOrDisposed()
        {
            TotalRecorderApplication app = new TotalRecorderApplication();
            _ITotalRecorderApplicationEvents_EventProvider events = new _ITotalRecorderApplicationEvents_EventProvider(app);
            int major = 0, minor = 0;
            _ITotalRecorderApplicationEvents_OnMajorEventEventHandler onMajor = () => major++;
            _ITotalRecorderApplicationEvents_OnMinorEventEventHandler onMinor = () => minor++;
            events.OnMajorEvent += onMajor;
            events.OnMinorEvent += onMinor;

            // Each attached handler adds one advised sink, so every raise reaches 2 sinks, but
            // only the matching handler counts it. After one major and two minor raises the
            // counters are 1 and 2.
            Assert.Equal(2, StandIn.Raise(1));
            Assert.Equal(2, StandIn.Raise(2));
            Assert.Equal(2, StandIn.Raise(2));
            Assert.Equal(new[] { 1, 2 }, new[] { major, minor });

            // Removing one handler unadvises only its own sink, so the next raise reaches 1.
            events.OnMajorEvent -= onMajor;
            Assert.Equal(1, StandIn.Raise(1));
            Assert.Equal(1, major);

            // Removing the last handler releases the connection point; adding again finds it anew.
            events.OnMinorEvent -= onMinor;
            // With no handler left, no sink is advised and the raise reaches none.
            Assert.Equal(0, StandIn.Raise(2));
            events.OnMajorEvent += onMajor;
            events.OnMinorEvent += onMinor;
            Assert.Equal(2, StandIn.Raise(1));
            Assert.Equal(2, major);

            // Dispose detaches every sink even while handlers are still attached, so later raises
            // reach none and both counters stay at 2.
            events.Dispose();
            Assert.Equal(0, StandIn.Raise(1));
            Assert.Equal(0, StandIn.Raise(2));
            Assert.Equal(new[] { 2, 2 }, new[] { major, minor });
        }
    }
}
