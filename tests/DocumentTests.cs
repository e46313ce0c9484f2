/*
 * Checks that TotalRecorderDocument forwards each edit and save to the recorder with its
 * arguments, and that it keeps normalization per channel. It also checks that opening a missing
 * file fails with FileNotFoundException.
 */
using System;
using System.IO;
using Xunit;

namespace TotalRecorderLib.Tests
{
    public class DocumentTests
    {
        [Fact]
        public void EditsAndSavesReachTheRecorderWithTheirArguments()
        {
            // Open needs an existing file, so a temporary one is created here and deleted at the
            // end.
            string file = Path.GetTempFileName();
            TotalRecorderDocument document = new TotalRecorderDocument();
            StandIn.Log();
            document.Open(file);
            document.InsertSilence(1.5);
            document.FadeInOut(true, 200, 1);
            document.MixingFile(1, 0.5, 2, false, "b.wav");
            document.SaveAs("c.wav");
            document.SaveAs("c.wav", new TotalRecorderSoundFormat());
            document.SavePartAs("d.wav", 1, 2.5);
            document.SaveAsSpeed("e.wav", 1.25, true, "mp3");
            // Left-out optional arguments are logged as missing, while the SaveAs given a format
            // logs SoundFormat; every other argument keeps its value and position.
            Assert.Equal(new[] {
                "Document.Open(\"" + file + "\")",
                "Document.InsertSilence(1.5)",
                "Document.FadeInOut(true, 200, 1)",
                "Document.MixingFile(1, 0.5, 2, false, \"b.wav\")",
                "Document.SaveAs(\"c.wav\", missing)",
                "Document.SaveAs(\"c.wav\", SoundFormat)",
                "Document.SavePartAs(\"d.wav\", 1, 2.5, missing)",
                "Document.SaveAsSpeed(\"e.wav\", 1.25, true, \"mp3\")" }, StandIn.Log());
            File.Delete(file);
        }

        [Fact]
        public void NormalizationIsKeptPerChannel()
        {
            TotalRecorderDocument document = new TotalRecorderDocument();
            double other = document.get_NormalizationChannel(1);
            document.set_NormalizationChannel(0, 0.8);
            Assert.Equal(0.8, document.get_NormalizationChannel(0));
            Assert.Equal(other, document.get_NormalizationChannel(1));
            // Only channels 0 and 1 exist, so channel 2 is refused.
            Assert.Throws<ArgumentException>(() => document.set_NormalizationChannel(2, 0.8));
        }

        [Fact]
        public void OpeningAMissingFileFails()
        {
            TotalRecorderDocument document = new TotalRecorderDocument();
            // The test expects no file of this name in the temp folder.
            Assert.Throws<FileNotFoundException>(() => document.Open(Path.Combine(Path.GetTempPath(), "no such take.wav")));
        }
    }
}
