using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Tests
{
    /// <summary>reglw.exe run from a folder holding a copy of it and placeholder DLLs, with the regsvr32 stand-in on PATH.</summary>
    public class ReglwTests
    {
        static readonly string[] Native = { "OdaX_3.08_10.dll", "TeighaX_3.08_10.dll" };

        static string Folder(params string[] dlls)
        {
            string dir = Run.NewFolder();
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "reglw.exe"), Path.Combine(dir, "reglw.exe"));
            foreach (string dll in dlls)
                File.WriteAllText(Path.Combine(dir, dll), "placeholder");
            return dir;
        }

        static string[] Regsvr32Lines(string output)
        {
            return output.Split('\n').Where(l => l.Contains("regsvr32: ")).Select(l => l.Substring(l.IndexOf("regsvr32: ")).Trim()).ToArray();
        }

        [Fact]
        public void RegisterHandsEachNativeDllToRegsvr32InOrder()
        {
            string dir = Folder(Native);
            foreach (string dll in new[] { "EvmeMex.dll", "Renderer.dll" })
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, dll), Path.Combine(dir, dll));
            string output = Run.Mono(Path.Combine(dir, "reglw.exe"), "", "regsvr32");

            Assert.Equal(Native.Select(d => "regsvr32: registered " + dir + "/" + d), Regsvr32Lines(output));
            // The stand-in's own line may fall between "Registering <path>" and its "[SUCCESS]"; the last one is the load of EvmeMex.dll.
            foreach (string d in Native)
                Assert.Contains("Registering " + dir + "\\" + d, output);
            Assert.Equal(Native.Length + 1, output.Split(new[] { "[SUCCESS]" }, StringSplitOptions.None).Length - 1);
            // The managed step loads EvmeMex.dll; Mono has no COM registration, so it ends in the code's own error line.
            Assert.Contains("Loading " + dir + "\\EvmeMex.dll   [SUCCESS]", output);
            Assert.Contains("Registering " + dir + "\\EvmeMex.dllError: The method or operation is not implemented.", output);
            Assert.Contains("Press any key to quit", output);
        }

        [Fact]
        public void UnregisterUnregistersThenRegistersEachDll()
        {
            string dir = Folder(Native);
            string output = Run.Mono(Path.Combine(dir, "reglw.exe"), "-u", "regsvr32");

            var expected = Native.SelectMany(d => new[] { "regsvr32: unregistered " + dir + "/" + d, "regsvr32: registered " + dir + "/" + d });
            Assert.Equal(expected, Regsvr32Lines(output));
        }

        [Fact]
        public void MissingNativeDllStopsBeforeAnythingAfterIt()
        {
            string dir = Folder(Native[1]);
            string output = Run.Mono(Path.Combine(dir, "reglw.exe"), "", "regsvr32");

            Assert.Contains("Registering " + dir + "\\" + Native[0] + "   [ERROR] - File Missing", output);
            Assert.Empty(Regsvr32Lines(output));
            Assert.DoesNotContain("MANAGED", output);
            Assert.Contains("Press any key to quit", output);
        }

        [Fact]
        public void FailedRegistrationIsReportedAndStops()
        {
            string dir = Folder(Native);
            string failing = Run.NewFolder();
            File.WriteAllText(Path.Combine(failing, "regsvr32"), "#!/usr/bin/env bash\nexit 5\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(failing, "regsvr32")).WaitForExit();
            string output = Run.Mono(Path.Combine(dir, "reglw.exe"), "", failing);

            Assert.Contains("Registering " + dir + "\\" + Native[0] + "   [ERROR] - regsvr32 exit code 5", output);
            Assert.DoesNotContain("[SUCCESS]", output);
            Assert.DoesNotContain("MANAGED", output);
        }
    }
}
