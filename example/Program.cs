/*
 * Lists the recorder's wave devices, then sets the preferred recording device and reads it back.
 * It reads the input levels, applies one add-on parameter change, samples the first file-name rule
 * and lists the mixer lines. Last, it opens the file named on the command line and saves it as a
 * .wav beside it. Add-on values show their new setting only after AddonExecuteChanges. Any
 * exception ends the run with exit code 1, a wrong argument count gives 2, and success gives 0.
 */
using System;
using System.IO;
using TotalRecorderLib;

namespace TotalRecorderExample
{
    /// <summary>
    /// Drives the recorder as a caller of the library would, and prints what it gets back.
    /// Usage: Example.exe FILE (the file is opened and saved under a new name).
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            // Exactly one argument is required; anything else prints the usage line and exits with
            // 2 before any library object is created.
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: Example.exe FILE");
                return 2;
            }
            try
            {
                TotalRecorderWaveDevices devices = new TotalRecorderWaveDevices();
                for (int type = 0; type < 2; type++)
                {
                    // Type 0 and type 1 index two separate device lists, and the count is asked
                    // for again on every pass.
                    for (int number = 0; number < devices.get_DevicesCount(type); number++)
                        Console.WriteLine("wave device {0}.{1}: {2}", type, number, devices.get_DeviceName(type, number));
                }
                // Picks recording device number 1, the second in the list, by name; if that device
                // is missing, get_DeviceName throws and the outer catch ends the run with code 1.
                devices.set_PreferredDevice(1, devices.get_DeviceName(1, 1));
                Console.WriteLine("preferred recording device: {0}", devices.get_PreferredDevice(1));

                TotalRecorderApplication app = new TotalRecorderApplication();
                Console.WriteLine("input levels: {0} {1}", app.get_Level(0), app.get_Level(1));
                // Sets parameter 0 of add-on 0 to 3; the value printed below shows it only because
                // AddonExecuteChanges runs in between.
                app.set_AddonParamValue(0, 0, 3);
                app.AddonExecuteChanges(0);
                Console.WriteLine("add-on {0}: {1} = {2}", app.get_AddonName(0), app.get_AddonParamName(0, 0),
                    app.get_AddonParamValue(0, 0));

                TotalRecorderConfiguration configuration = new TotalRecorderConfiguration();
                string rule = configuration.get_FileNameRuleName(0);
                Console.WriteLine("file-name rule {0}: {1}", rule,
                    configuration.get_FileNameRuleSample(configuration.get_FileNameRule(rule)));

                // The mixer has no line count: a line number past the last one fails.
                TotalRecorderMixer mixer = new TotalRecorderMixer();
                for (int destination = 0; destination < 2; destination++)
                {
                    try
                    {
                        // Each destination has its own try, so the exception that ends destination
                        // 0's lines still lets destination 1 be listed.
                        for (int line = 0; ; line++)
                            Console.WriteLine("mixer line {0}.{1}: {2}, {3} channel(s)", destination, line,
                                mixer.get_LineName(destination, line), mixer.get_LineChannels(destination, line));
                    }
                    catch (ArgumentException)
                    {
                    }
                }

                string file = Path.GetFullPath(args[0]);
                // For takes/a.mp3 this gives takes/a copy.wav; the new name always ends in .wav,
                // whatever the input's extension.
                string copy = Path.Combine(Path.GetDirectoryName(file), Path.GetFileNameWithoutExtension(file) + " copy.wav");
                TotalRecorderDocument document = new TotalRecorderDocument();
                document.Open(file);
                document.SaveAs(copy);
                Console.WriteLine("saved {0} as {1}", file, copy);
                return 0;
            }
            catch (Exception e)
            {
                // Only the message is printed; every failure above, a missing input file included,
                // gives exit code 1.
                Console.Error.WriteLine("error: {0}", e.Message);
                return 1;
            }
        }
    }
}
