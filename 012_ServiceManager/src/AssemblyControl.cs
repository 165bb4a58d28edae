using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;

#if MODIFY_ASSEMBLY_CONTENT

// General Information about an assembly is controlled through the following 
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.

#if Program_AlarmManagementGatewaySIA
[assembly: AssemblyTitle("Alarm Management Gateway SIA")]
[assembly: AssemblyDescription("Service that activates or deactivates TgMegaGateway services based on the input status received from Cayuga Server")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("Example Vendor Ltd")]
[assembly: AssemblyProduct("Alarm Management Gateway SIA")]
[assembly: AssemblyCopyright("© Example Vendor Ltd")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]
#elif Program_HostInterfaceGateway
[assembly: AssemblyTitle("Host Interface Gateway")]
[assembly: AssemblyDescription("Service that enables access to Host Systems connected at serial ports from Cayuga server")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("Example Vendor Ltd")]
[assembly: AssemblyProduct("Host Interface Gateway")]
[assembly: AssemblyCopyright("© Example Vendor Ltd")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]
#elif Program_TgMegaGateway
[assembly: AssemblyTitle("Tg Mega Gateway")]
[assembly: AssemblyDescription("Service that sends fire zone alarms to Tg Mega System that controls the entire fire system")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("Example Vendor Ltd")]
[assembly: AssemblyProduct("Tg Mega Gateway")]
[assembly: AssemblyCopyright("© Example Vendor Ltd")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]
#elif Program_IntercomGateway
[assembly: AssemblyTitle("Comor Intercom Gateway")]
[assembly: AssemblyDescription("Service that sends audio alarms to Gai Tronics Comor Intercom Satelites")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("Example Vendor Ltd")]
[assembly: AssemblyProduct("Comor Intercom Gateway")]
[assembly: AssemblyCopyright("© Example Vendor Ltd")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]
#elif Program_BridgeAlarmDetection
[assembly: AssemblyTitle("Bridge Alarm Detection")]
[assembly: AssemblyDescription("Service that sends an alarm by activating an output of the MAIN Module to signal another security system ")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("Example Vendor Ltd")]
[assembly: AssemblyProduct("Bridge Alarm Detection")]
[assembly: AssemblyCopyright("© Example Vendor Ltd")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]
#elif Program_DVRGateway && !Program_GDSGateway
[assembly: AssemblyTitle("DVR Gateway")]
[assembly: AssemblyDescription("Service that enables the communication between Cayuga server and DVRs")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("Example Vendor Ltd")]
[assembly: AssemblyProduct("DVR Gateway")]
[assembly: AssemblyCopyright("© Example Vendor Ltd")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]
#elif Program_GDSGateway
[assembly: AssemblyTitle("Generic Device Gateway")]
[assembly: AssemblyDescription("Service that enables the communication between Cayuga server and Generic Devices")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("Example Vendor Ltd")]
[assembly: AssemblyProduct("Generic Device Gateway")]
[assembly: AssemblyCopyright("© Example Vendor Ltd")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]
#elif Program_HikvisionACSGateway
[assembly: AssemblyTitle("HikVision Access Control System Gateway")]
[assembly: AssemblyDescription("Service that enables the communication between Cayuga server and HikVision Access Control System")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("Example Vendor Ltd")]
[assembly: AssemblyProduct("HikVision Access Control System Gateway")]
[assembly: AssemblyCopyright("© Example Vendor Ltd")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]
#endif

#endif

// Setting ComVisible to false makes the types in this assembly not visible 
// to COM components.  If you need to access a type in this assembly from 
// COM, set the ComVisible attribute to true on that type.
[assembly: ComVisible(false)]

// The following GUID is for the ID of the typelib if this project is exposed to COM
[assembly: Guid("81f1e58d-bed2-4bda-9b82-5d74bbd5c2c9")]

#if MODIFY_ASSEMBLY_CONTENT
#if (PRODUCT_VERSION_9_8)
[assembly: AssemblyVersion("9.8.0.0")]
#elif (PRODUCT_VERSION_9_9)
[assembly: AssemblyVersion("9.9.0.0")]
#elif (PRODUCT_VERSION_9_10)
[assembly: AssemblyVersion("9.10.0.0")]
#elif (PRODUCT_VERSION_10_0)
[assembly: AssemblyVersion("10.0.0.0")]
#elif (PRODUCT_VERSION_11_0)
[assembly: AssemblyVersion("11.0.0.0")]
#elif (PRODUCT_VERSION_11_1)
[assembly: AssemblyVersion("11.1.0.0")]
#elif (PRODUCT_VERSION_11_1_3)
[assembly: AssemblyVersion("11.1.3.0")]
#elif (PRODUCT_VERSION_11_2_0)
[assembly: AssemblyVersion("11.2.0.0")]
#endif

#if Program_HostInterfaceGateway
[assembly: AssemblyFileVersion("11.0.0.0")]
#elif Program_IntercomGateway
[assembly: AssemblyFileVersion("11.0.1.1")]
#elif Program_AlarmManagementGatewaySIA
[assembly: AssemblyFileVersion("11.1.1.0")]
#elif Program_TgMegaGateway
[assembly: AssemblyFileVersion("11.2.1.0")]
#elif Program_BridgeAlarmDetection
[assembly: AssemblyFileVersion("11.1.0.1")]
#elif (Program_DVRGateway || Program_GDSGateway)
[assembly: AssemblyFileVersion("11.1.3.1")]
#endif
#else
#if (PRODUCT_VERSION_9_8)
[assembly: AssemblyVersion("9.8.0.0")]
#elif (PRODUCT_VERSION_9_9)
[assembly: AssemblyVersion("9.9.0.0")]
#elif (PRODUCT_VERSION_9_10)
[assembly: AssemblyVersion("9.10.0.0")]
#elif (PRODUCT_VERSION_10_0)
[assembly: AssemblyVersion("10.0.0.0")]
#elif (PRODUCT_VERSION_11_0)
[assembly: AssemblyVersion("11.0.0.0")]
#elif (PRODUCT_VERSION_11_1)
[assembly: AssemblyVersion("11.1.0.0")]
#elif (PRODUCT_VERSION_11_1_3)
[assembly: AssemblyVersion("11.1.3.0")]
#elif (PRODUCT_VERSION_11_2_0)
[assembly: AssemblyVersion("11.2.0.0")]
#endif

#if Program_HostInterfaceGateway
[assembly: AssemblyFileVersion("11.0.0.0")]
#elif Program_IntercomGateway
[assembly: AssemblyFileVersion("11.0.1.1")]
#elif Program_AlarmManagementGatewaySIA
[assembly: AssemblyFileVersion("11.1.1.0")]
#elif Program_TgMegaGateway
[assembly: AssemblyFileVersion("11.2.1.0")]
#elif Program_BridgeAlarmDetection
[assembly: AssemblyFileVersion("11.1.0.1")]
#elif (Program_DVRGateway || Program_GDSGateway)
[assembly: AssemblyFileVersion("11.1.3.1")]
#endif
#endif
