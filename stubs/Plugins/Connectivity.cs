// Stands in for the Plugin.Connectivity package (its Xamarin build needs a device): the connection state is read
// from this machine's network interfaces. The loopback counts, since the app's server stand-in listens there.
using System;
using System.Linq;
using System.Net.NetworkInformation;
using Plugin.Connectivity.Abstractions;

namespace Plugin.Connectivity.Abstractions
{
    public class ConnectivityChangedEventArgs : EventArgs
    {
        public bool IsConnected { get; set; }
    }

    public interface IConnectivity
    {
        bool IsConnected { get; }

        event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;
    }
}

namespace Plugin.Connectivity
{
    public static class CrossConnectivity
    {
        private static readonly Lazy<IConnectivity> current = new Lazy<IConnectivity>(() => new MachineConnectivity());

        public static IConnectivity Current => current.Value;

        private class MachineConnectivity : IConnectivity
        {
            public MachineConnectivity()
            {
                NetworkChange.NetworkAvailabilityChanged += (sender, args) =>
                    ConnectivityChanged?.Invoke(this, new ConnectivityChangedEventArgs { IsConnected = IsConnected });
            }

            public bool IsConnected => NetworkInterface.GetAllNetworkInterfaces().Any(n =>
                n.OperationalStatus == OperationalStatus.Up ||
                (n.NetworkInterfaceType == NetworkInterfaceType.Loopback && n.OperationalStatus != OperationalStatus.Down));

            public event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;
        }
    }
}
