/*
 * Checks TotalRecorderConfiguration's file-name rules and known players, and TotalRecorderMixer's
 * line data and staged changes. Each test uses a fresh object and compares against the fixed
 * values the recorder returns.
 */
using System;
using Xunit;

namespace TotalRecorderLib.Tests
{
    public class ConfigurationAndMixerTests
    {
        [Fact]
        public void FileNameRuleIsStoredFoundAndSampled()
        {
            TotalRecorderConfiguration configuration = new TotalRecorderConfiguration();
            configuration.set_FileNameRule("Hourly", "rec %Y-%m-%d %Hh");
            int number = 0;
            // Rules are reached by number here, so this scans from 0 until the newly stored rule's
            // name turns up.
            while (configuration.get_FileNameRuleName(number) != "Hourly")
                number++;
            Assert.Equal("rec %Y-%m-%d %Hh", configuration.get_FileNameRule(configuration.get_FileNameRuleName(number)));
            // The sample fills the pattern in for a fixed moment, 2001-02-03 at 04h, and appends
            // .wav.
            Assert.Equal("rec 2001-02-03 04h.wav", configuration.get_FileNameRuleSample("rec %Y-%m-%d %Hh"));
        }

        [Fact]
        public void InvalidRulesAndUnknownNamesAreRefused()
        {
            TotalRecorderConfiguration configuration = new TotalRecorderConfiguration();
            // An empty message means the rule is valid. The colon in %H:%M makes a rule invalid,
            // so storing it throws and no rule named Clock exists afterwards.
            Assert.Equal("", configuration.get_FileNameRuleErrorMessage("%H-%M"));
            Assert.NotEqual("", configuration.get_FileNameRuleErrorMessage("%H:%M"));
            Assert.Throws<ArgumentException>(() => configuration.set_FileNameRule("Clock", "%H:%M"));
            Assert.Throws<ArgumentException>(() => configuration.get_FileNameRule("Clock"));

            // Deleting an existing rule reports no error, while an unknown name yields a message
            // instead of throwing.
            Assert.Equal("", configuration.get_FileNameRuleDelErrorMessage(configuration.get_FileNameRuleName(0)));
            Assert.NotEqual("", configuration.get_FileNameRuleDelErrorMessage("Clock"));
        }

        [Fact]
        public void KnownPlayersAreListedByNumber()
        {
            TotalRecorderConfiguration configuration = new TotalRecorderConfiguration();
            Assert.Equal("Winamp", configuration.get_KnownPlayerName(1));
            // Player number 3 is refused.
            Assert.Throws<ArgumentException>(() => configuration.get_KnownPlayerName(3));
        }

        [Fact]
        public void MixerLinesAndDestinations()
        {
            TotalRecorderMixer mixer = new TotalRecorderMixer();
            Assert.True(mixer.get_MultiSelect(0));
            Assert.False(mixer.get_MultiSelect(1));
            Assert.Equal("Wave", mixer.get_LineName(0, 1));
            Assert.Equal("Mic", mixer.get_LineShortName(1, 0));
            Assert.Equal(1, mixer.get_LineChannels(1, 0));
            Assert.Equal(2, mixer.get_LineChannels(1, 1));
            Assert.Throws<ArgumentException>(() => mixer.get_LineName(1, 2));
        }

        [Fact]
        public void MixerChangesApplyOnExecute()
        {
            TotalRecorderMixer mixer = new TotalRecorderMixer();
            double volume = mixer.get_LineVolume(1, 1, 1);
            int on = mixer.get_LineOnOff(1, 1);
            mixer.set_LineVolume(1, 1, 1, volume + 0.5);
            // 1 - on toggles a 0/1 switch state.
            mixer.set_LineOnOff(1, 1, 1 - on);
            // Both sets stay staged and unseen until ExecuteChanges applies them together.
            Assert.Equal(volume, mixer.get_LineVolume(1, 1, 1));
            Assert.Equal(on, mixer.get_LineOnOff(1, 1));

            mixer.ExecuteChanges();
            Assert.Equal(volume + 0.5, mixer.get_LineVolume(1, 1, 1));
            Assert.Equal(1 - on, mixer.get_LineOnOff(1, 1));
        }
    }
}
