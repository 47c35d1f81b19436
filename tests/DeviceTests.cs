/*
 * Checks DeviceProvider against the recording host. Before the call, install notes pack each image
 * as its file name and its bytes as Base64 text, joined by the ª and « separators. Serial-number
 * and pairing-file replies arrive as separated text and are split back into tuples, with blank
 * replies giving null. PairAsset and GetDevices pass typed objects through unchanged.
 */
using System;
using System.Text;
using Xunit;
using Zenlanix.Fleet.Services.Device;
using Zenlanix.Standard.Hosting;

namespace Zenlanix.Fleet.Services.Tests
{
    public class DeviceTests
    {
        [Fact]
        public void Device_calls_pack_install_images_and_unpack_serials_and_pairing_files()
        {
            using (ServiceHostStandIn host = new ServiceHostStandIn())
            {
                DeviceProvider devices = new DeviceProvider(new[] { host.Address });
                DateTime installed = new DateTime(2024, 5, 1, 15, 30, 0, DateTimeKind.Utc);

                host.SetAnswer("_AddInstallNotes", 21L);
                long id = devices.AddInstallNotes("C1", 5, 7, "under seat",
                    new[] { Tuple.Create("a.jpg", Encoding.ASCII.GetBytes("ABC")), Tuple.Create("b.jpg", Encoding.ASCII.GetBytes("DEF")) }, "U1", installed);
                Assert.Equal(typeof(IDeviceManager).FullName, host.LastCall.Service);
                Assert.Equal("_AddInstallNotes", host.LastCall.Operation);
                // Device and asset ids are sent as long values. The file a.jpg with bytes ABC
                // becomes a.jpg, then ª, then QUJD, followed by « before the next file.
                Assert.Equal(new object[] { "C1", 5L, 7L, "under seat", "a.jpg\u00AAQUJD\u00ABb.jpg\u00AAREVG", "U1", installed }, CallArguments.Args(host.LastCall));
                Assert.Equal(21, id);

                host.SetAnswer("_GetCalampDeviceSN", "4661234567;AIR99");
                // The reply is split at the semicolon into the two serial numbers.
                Assert.Equal(Tuple.Create("4661234567", "AIR99"), devices.GetCalampDeviceSN("AIR99"));
                Assert.Equal(new object[] { "AIR99" }, CallArguments.Args(host.LastCall));

                host.SetAnswer("_GetPairingAttachmentData", "seat.jpg\u00AAimage/jpeg\u00AAQUJD");
                Tuple<string, string, byte[]> file = devices.GetPairingAttachmentData("F1");
                Assert.Equal("_GetPairingAttachmentData", host.LastCall.Operation);
                // The reply's three ª-separated fields become the name, the content type and the
                // decoded bytes.
                Assert.Equal(("seat.jpg", "image/jpeg", "ABC"), (file.Item1, file.Item2, Encoding.ASCII.GetString(file.Item3)));

                // A whitespace or empty reply yields null rather than a tuple of empty parts.
                host.SetAnswer("_GetPairingAttachmentData", " ");
                Assert.Null(devices.GetPairingAttachmentData("F2"));
                host.SetAnswer("_GetCalampDeviceSN", "");
                Assert.Null(devices.GetCalampDeviceSN("nothing"));

                host.SetAnswer("PairAsset", 33L);
                Assert.Equal(33, devices.PairAsset("C1", 5, 7, new DevicePairingInfo { Odometer = 1500.5, InstallTime_UTC = installed, MountingLocation = "dash", Signature = new byte[] { 1, 2 } }));
                DevicePairingInfo pairing = host.LastCall.Argument<DevicePairingInfo>(3);
                // EngineHours was never set and must stay null after transport, not become zero.
                Assert.Equal((1500.5, (double?)null, installed, "dash"), (pairing.Odometer, pairing.EngineHours, pairing.InstallTime_UTC, pairing.MountingLocation));
                Assert.Equal(new byte[] { 1, 2 }, pairing.Signature);

                host.SetAnswer("GetDevices", new[] { new DeviceInfo { Id = 5, SerialNumber = "SN5", Source = "Calamp", Status = 0,
                    PairedAsset = new PairedAssetInfo { Id = 7, Name = "Loader", EngineHours = 12.5 }, SalesOrderNumber = "SO1" } });
                DeviceInfo device = Assert.Single(devices.GetDevices("C1", "SN"));
                // Status 0 reads as not Active, and the nested paired asset keeps its id and
                // engine hours.
                Assert.Equal(("SN5", false, 7L, 12.5, "SO1"), (device.SerialNumber, device.Active, device.PairedAsset.Id, device.PairedAsset.EngineHours, device.SalesOrderNumber));
            }
        }
    }
}
