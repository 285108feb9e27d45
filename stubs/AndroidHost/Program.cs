/*
 * Stands in for an Android phone running the app: points the app at the content server and at the device's own
 * data folder, starts it and feeds it the commands read from standard input.
 * Usage: mono AndroidHost.exe <server base URL> [data folder]   (data folder: ./device-data; the app's documents
 * folder, $HOME, is its "files" folder, beside shared_prefs and sdcard as on a phone)
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace AndroidDevice
{
	public sealed partial class Device
	{
		const string Marker = ".android-device";

		/// <summary>The app's documents folder (Environment.SpecialFolder.Personal): $HOME as the process started.</summary>
		public static string HomeDirectory => Path.GetFullPath(Environment.GetFolderPath(Environment.SpecialFolder.Personal)).TrimEnd('/');

		/// <summary>As on a phone, the app's documents folder is the "files" folder of its data folder.</summary>
		public static string FilesDirectory(string dataDirectory) => Path.Combine(Path.GetFullPath(dataDirectory).TrimEnd('/'), "files");

		/// <summary>Starts the app against the content server at serverUrl with its data in dataDirectory, whose "files"
		/// folder must be the process's $HOME (Mono reads it once at start); null: the folder above $HOME. fresh: the data are
		/// wiped first, as a newly installed app finds them (only in a folder this device made, or an empty one).</summary>
		public static Device Launch(string serverUrl, string dataDirectory = null, TextWriter output = null, bool fresh = false)
		{
			dataDirectory = Path.GetFullPath(dataDirectory ?? Path.GetDirectoryName(HomeDirectory)).TrimEnd('/');
			if (FilesDirectory(dataDirectory) != HomeDirectory)
				throw new InvalidOperationException($"the app keeps its files in $HOME ({HomeDirectory}); start the process with HOME={FilesDirectory(dataDirectory)}");
			if (fresh && Directory.Exists(dataDirectory))
			{
				if (!File.Exists(Path.Combine(dataDirectory, Marker)) && Directory.EnumerateFileSystemEntries(dataDirectory).Any(e => e != HomeDirectory || Directory.EnumerateFileSystemEntries(e).Any()))
					throw new InvalidOperationException($"{dataDirectory} is not a device data folder; not wiping it");
				foreach (var dir in Directory.GetDirectories(dataDirectory)) Directory.Delete(dir, true);
				foreach (var file in Directory.GetFiles(dataDirectory)) File.Delete(file);
			}
			Directory.CreateDirectory(HomeDirectory);
			File.WriteAllText(Path.Combine(dataDirectory, Marker), "data folder of the Android stand-in device\n");
			// each start is a new process on a phone: forget the process-wide mapping an earlier start in this process made
			AutoMapper.Mapper.Reset();
			var url = serverUrl.TrimEnd('/') + "/";
			AppSettings.ApiUrl = url;
			AppSettings.ClassApiUrl = url + "classes?category=pregnancy";
			var device = new Device(typeof(Cysarex.Pregnancy.Mobile.Droid.Resource).Assembly, dataDirectory, output);
			device.Start();
			return device;
		}
	}

	static class Program
	{
		static int Main(string[] args)
		{
			if (args.Length < 1)
			{
				Console.Error.WriteLine("usage: mono AndroidHost.exe <server base URL> [data folder]");
				return 2;
			}
			var data = Path.GetFullPath(args.Length > 1 ? args[1] : "device-data").TrimEnd('/');
			Directory.CreateDirectory(Device.FilesDirectory(data));
			if (Device.FilesDirectory(data) != Device.HomeDirectory)
			{
				// the app's Personal folder is $HOME as the process started: run again with HOME at the data's files folder
				var start = new ProcessStartInfo(Process.GetCurrentProcess().MainModule.FileName,
					string.Join(" ", new[] { Assembly.GetEntryAssembly().Location, args[0], data }.Select(a => "\"" + a.Replace("\"", "\\\"") + "\"")))
				{ UseShellExecute = false };
				start.EnvironmentVariables["HOME"] = Device.FilesDirectory(data);
				using (var child = Process.Start(start)) { child.WaitForExit(); return child.ExitCode; }
			}
			Console.OutputEncoding = new UTF8Encoding(false);
			var device = Device.Launch(args[0], data, Console.Out);
			try { device.Run(Console.In); Console.Out.Flush(); }
			catch (IOException) { }
			Environment.Exit(0);
			return 0;
		}
	}
}
