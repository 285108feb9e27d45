using System;
using System.IO;
using AndroidDevice;
using PortalApi;

namespace CysarexPregnancy.Tests
{
    /// <summary>
    /// The app on the device stand-in against the content server stand-in, as the README's start command runs it:
    /// the device's data folder is the one above $HOME (set by the test settings), wiped for a fresh install.
    /// </summary>
    public sealed class Phone : IDisposable
    {
        static readonly Lazy<PortalServer> Server = new Lazy<PortalServer>(() =>
        {
            // the test run's own data folder: what Mono left in $HOME before the device marked it as its own goes
            Directory.Delete(Path.GetDirectoryName(Device.HomeDirectory), true);
            return PortalServer.Start();
        });
        readonly StringWriter log = new StringWriter();

        public Phone(bool fresh = true)
        {
            Device = Device.Launch(Server.Value.Url, null, log, fresh);
        }

        public Device Device { get; }

        /// <summary>Everything the device printed so far.</summary>
        public string Log => log.ToString();

        /// <summary>Runs the commands and returns the screen after the last.</summary>
        public string Do(params string[] commands)
        {
            foreach (var command in commands)
                Device.Execute(command);
            return Device.Screen();
        }

        /// <summary>A fresh install taken through onboarding (name, known due date, one baby) to the main screen.</summary>
        public static Phone Onboarded(DateTime dueDate)
        {
            var phone = new Phone();
            phone.Do("tap btn_next", "type name_first Ann", "type name_last Lee", "tap radio_btn_yes", "tap choose_date",
                $"date {dueDate:yyyy-MM-dd}", "tap btn_next", "tap radio_btn_single_baby", "tap btn_next");
            return phone;
        }

        public void Dispose() => Device.Execute("quit");
    }
}
