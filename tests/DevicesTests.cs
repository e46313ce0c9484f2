/*
 * Checks the fixed wave device lists and the per-type preferred device, that a sound format
 * validates until it is cleared, and that clearing recording parameters shows up as a logged call.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

namespace TotalRecorderLib.Tests
{
    public class DevicesTests
    {
        [Fact]
        public void WaveDevicesAreListedAndPreferredPerType()
        {
            TotalRecorderWaveDevices devices = new TotalRecorderWaveDevices();
            Assert.Equal(2, devices.get_DevicesCount(0));
            Assert.Equal(3, devices.get_DevicesCount(1));
            Assert.Equal("Headphones", devices.get_DeviceName(0, 1));
            Assert.Equal("Stereo Mix", devices.get_DeviceName(1, 2));

            devices.set_PreferredDevice(1, "Line In");
            Assert.Equal("Line In", devices.get_PreferredDevice(1));
            // Setting type 1's preference leaves type 0 at its own device.
            Assert.Equal("Speakers", devices.get_PreferredDevice(0));

            Assert.Throws<ArgumentException>(() => devices.get_DeviceName(0, 2));
            // A name from type 1's list is refused for type 0.
            Assert.Throws<ArgumentException>(() => devices.set_PreferredDevice(0, "Line In"));
        }

        [Fact]
        public void SoundFormatValidatesUntilCleared()
        {
            TotalRecorderSoundFormat format = new TotalRecorderSoundFormat();
            format.Validate();
            format.Clear();
            // After Clear, Validate fails with a COMException rather than an ArgumentException.
            Assert.Throws<COMException>(() => format.Validate());
        }

        [Fact]
        public void RecordingParametersClearReachesTheRecorder()
        {
            // Empties the call log so that only the Clear call is seen.
            StandIn.Log();
            new TotalRecorderRecordingParameters().Clear();
            Assert.Equal(new[] { "RecordingParameters.Clear()" }, StandIn.Log());
        }
    }
}
