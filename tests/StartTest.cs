/*
 * Runs the editor start-up with a fresh, not yet created data folder and the splash screen off,
 * capturing console output, and expects the licence refusal to be printed and no window to be left
 * open.
 */
using System;
using System.IO;
using System.Windows.Forms;
using NUnit.Framework;
using XRite.Utility.Application;

namespace IntelliTraxEditors
{
    [TestFixture]
    public class StartTest
    {
        [Test]
        public void StartStopsBehindTheRefusedLicence()
        {
            Environment.SetEnvironmentVariable("INTELLITRAX_DATA", Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()));
            var console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try
            {
                new IntelliTraxEditorMain(new CommandLineParser(new[] { "/nosplash" }));
            }
            finally
            {
                // The real console writer is put back even if the constructor throws, so that
                // later output does not go into the StringWriter.
                Console.SetOut(console);
            }
            StringAssert.Contains("no licence found", output.ToString());
            Assert.AreEqual(0, Application.OpenForms.Count);
        }
    }
}
