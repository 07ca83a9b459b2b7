/*
 * Registers a fixed set of native COM DLLs with regsvr32 and then a managed assembly for COM
 * interop, all taken from the directory holding this executable. Main chooses between plain
 * registration and unregister-then-register, runs the native pass first, and runs the managed pass
 * only if the native pass succeeded. Each pass prints a status per file and stops at the first
 * failure. On any failure the console stays open until a key is pressed.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace reglw
{
	class Program
	{
		/// <summary>
		/// Runs regsvr32 silently on each DLL in order, stopping at the first missing file or failed
		/// registration and returning false. A failed unregistration is reported and registration
		/// goes on.
		/// </summary>
		private static bool RegisterNativeDlls(string path, string[] dlls, bool unregister)
		{
			Console.WriteLine("--- UN/REGISTERING NATIVE DLLs ---------------------------------------------------");
			try
			{
				// One Process object is reused for every regsvr32 run, with only Arguments changed
				// between starts.
				Process proc = new Process();
				proc.StartInfo.FileName = "regsvr32";
				proc.StartInfo.UseShellExecute = false;
				proc.StartInfo.CreateNoWindow = true;
				proc.StartInfo.RedirectStandardError = true;

				foreach (string dll in dlls)
				{
					if (unregister)
					{
						proc.StartInfo.Arguments = "/s /u \"" + path + dll + "\"";
						Console.Write("Unegistering {0}", path+dll);
						if (!File.Exists(path + dll))
						{
							Console.WriteLine("   [ERROR] - File Missing");
							return false;
						}
						proc.Start();
						proc.WaitForExit();
						Console.WriteLine(proc.ExitCode == 0 ? "   [SUCCESS]" : "   [ERROR] - regsvr32 exit code " + proc.ExitCode);
					}

					// Registration runs even in unregister mode, so "-u" re-registers each DLL
					// rather than leaving it removed.
					proc.StartInfo.Arguments = "/s \"" + path + dll + "\"";
					Console.Write("Registering {0}", path+dll);
					if (!File.Exists(path + dll))
					{
						Console.WriteLine("   [ERROR] - File Missing");
						return false;
					}
					proc.Start();
					proc.WaitForExit();
					if (proc.ExitCode != 0)
					{
						Console.WriteLine("   [ERROR] - regsvr32 exit code " + proc.ExitCode);
						return false;
					}
					Console.WriteLine("   [SUCCESS]");
				}

				proc.Close();

				return true;

			}
			catch (Exception ex)
			{
				Console.WriteLine("Error: {0}", ex.Message);
				return false;
			}
		}

		/// <summary>
		/// Loads each assembly from its file, optionally unregisters it, then registers it,
		/// returning false at the first missing file or thrown exception.
		/// </summary>
		private static bool RegisterManagedDlls(string path, string[] dlls, bool unregister)
		{
			Console.WriteLine("--- UN/REGISTERING MANAGED DLLs --------------------------------------------------");

			foreach (string dll in dlls)
			{
				Console.Write("Loading {0}", path+dll);

				if (!File.Exists(path + dll))
				{
					Console.WriteLine("   [ERROR] - File Missing");
					return false;
				}

				Assembly assembly;
				try
				{
					assembly = Assembly.LoadFile(path + dll);
				}
				catch (Exception ex)
				{
					Console.WriteLine("Error: {0}", ex.Message);
					return false;
				}
				Console.WriteLine("   [SUCCESS]");


				// A new RegistrationServices instance is created for each assembly.
				var asmRegistrator = new RegistrationServices();

				//Unregister
				if(unregister)
				{
					Console.Write("Unregistering {0}", path + dll);

					if (!File.Exists(path + dll))
					{
						Console.WriteLine("   [ERROR] - File Missing");
						return false;
					}

					try
					{
						asmRegistrator.UnregisterAssembly(assembly);
					}
					catch (Exception ex)
					{
						Console.WriteLine("Error: {0}", ex.Message);
						return false;
					}
					Console.WriteLine("   [SUCCESS]");
				}

				//Register
				Console.Write("Registering {0}", path+dll);

				try
				{
					// SetCodeBase records the assembly's file location in the registry, so COM
					// clients can load it from this folder.
					asmRegistrator.RegisterAssembly(assembly, AssemblyRegistrationFlags.SetCodeBase);
				}
				catch (Exception ex)
				{
					Console.WriteLine("Error: {0}", ex.Message);
					return false;
				}
				Console.WriteLine("   [SUCCESS]");
			}

			return true;
		}

		static void Main(string[] args)
		{
			//Native DLLS
			string[] nativeDlls = new string[] { @"\OdaX_3.08_10.dll", @"\TeighaX_3.08_10.dll" };
			// Names start with a backslash because GetDirectoryName returns the folder without a
			// trailing separator.
			string[] managedDlls = new string[] { @"\EvmeMex.dll" };

			bool success = false;

			//Get DLL Path
			var dllPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

			//Check if this program should Unregister the DLLs
			bool unregister = false;
			// Unregister mode needs exactly one argument equal to "-u"; "-u extra" or "/u" just
			// registers.
			if (args.Length == 1)
				unregister = ( args[0] == "-u" );

			//Register DLLs
			success = RegisterNativeDlls(dllPath, nativeDlls, unregister);

			// Short-circuit evaluation skips the managed pass once the native pass has failed.
			success = success && RegisterManagedDlls(dllPath, managedDlls, unregister);

			//If it failed, give the user a chance to read the errors before closing
			if (!success)
			{
				Console.Out.WriteLine("\nPress any key to quit... \n");
				Console.ReadKey();
			}
		}
	}
}
