// Stand-in for the Windows service control manager: the states a service reports, as in
// System.ServiceProcess. This stand-in reports Stopped and Running only.
namespace System.ServiceProcess
{
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        StartPending = 2,
        Running = 4
    }
}
