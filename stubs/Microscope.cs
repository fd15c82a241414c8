// Stand-in for the microscope and its server: no microscope is attached here, so every flag starts false.
namespace Rendario.Applications.Perseus.Host
{
    public static class Microscope
    {
        public static bool ServerConnected { get; set; }
        public static bool Ready { get; set; }
        public static bool NavCamFitted { get; set; }
    }
}
