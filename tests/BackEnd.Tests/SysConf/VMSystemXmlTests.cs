/*
 * Builds a VMSystem with one device server, one video device holding two cameras, an LPRList with
 * one entry and one camera UID, and a backup server port, then serializes it with XmlSerializer to
 * a string and reads it back. The asserts check that nested lists keep their order and values and
 * that the enum, the camera UID list and the nested port come back unchanged.
 */
using System.IO;
using System.Xml.Serialization;
using GARVAREN.VM.SysConf;
using Xunit;

namespace BackEnd.Tests.SysConf
{
    public class VMSystemXmlTests
    {
        [Fact]
        public void SystemWithCamerasAndAnprListRoundTrips()
        {
            // ANPRApplication, Management, BackupServerCnf and the lists are used without being
            // assigned, so the test relies on the constructors creating them.
            VMSystem system = new VMSystem();
            DeviceServerCnf server = new DeviceServerCnf { DeviceServerName = "DS1" };
            VideoDevice device = new VideoDevice { VideoDeviceName = "Encoder" };
            device.VideoDeviceCameraList.Add(new Camera { CameraUID = 101, CameraName = "Gate", CameraNumber = 1 });
            device.VideoDeviceCameraList.Add(new Camera { CameraUID = 102, CameraName = "Yard", CameraNumber = 2 });
            server.VideoDeviceList.Add(device);
            system.DeviceServerList.Add(server);
            LPRList list = new LPRList { LprListName = "Staff", LprListType = LprListType.Blacklist };
            list.LprListEntrys.Add(new LprListEntry { LprEntryPlateNumber = "B AB 123", LprEntryOwner = "Meyer" });
            // 101 is the first camera's UID; the list keeps only the number.
            list.LprListUseCameraList.Add(101);
            system.ANPRApplication.ANPRAppLists.Add(list);
            system.Management.BackupServerCnf.BackupServerPort = 18011;

            XmlSerializer serializer = new XmlSerializer(typeof(VMSystem));
            StringWriter xml = new StringWriter();
            serializer.Serialize(xml, system);
            // Reads back from the exact text just written, so any member the serializer drops
            // shows up as a failed assert below.
            VMSystem back = (VMSystem)serializer.Deserialize(new StringReader(xml.ToString()));

            VideoDevice backDevice = back.DeviceServerList[0].VideoDeviceList[0];
            // Comparing the names as an array checks the order of the cameras as well as their
            // values.
            Assert.Equal(new[] { "Gate", "Yard" }, backDevice.VideoDeviceCameraList.ConvertAll(c => c.CameraName).ToArray());
            Assert.Equal(102u, backDevice.VideoDeviceCameraList[1].CameraUID);
            LPRList backList = back.ANPRApplication.ANPRAppLists[0];
            Assert.Equal(LprListType.Blacklist, backList.LprListType);
            Assert.Equal("B AB 123", backList.LprListEntrys[0].LprEntryPlateNumber);
            Assert.Equal("Meyer", backList.LprListEntrys[0].LprEntryOwner);
            Assert.Equal(new uint[] { 101 }, backList.LprListUseCameraList.ToArray());
            Assert.Equal(18011, back.Management.BackupServerCnf.BackupServerPort);
        }
    }
}
