/*
 * Holds one shared, fixed list of the transfer object types for asset and device data, kept in a
 * single public static array. The code only lists types, drawn from both the Asset and Device
 * service namespaces, and has no logic of its own.
 */
using System;
using Zenlanix.Fleet.Services.Asset;

namespace Zenlanix.Fleet.Services
{
    /// <summary>
    /// 处理多数据类型的数组传输
    /// </summary>
    public static class AssetDataObjects
    {
        /// <summary>
        /// The static field initializer builds this array once, when the class is first touched.
        /// Every data type sits next to its single-dimension array type, element first and array
        /// second, so each type is listed both as a single object and as an array; keep that
        /// pairing when adding a type. The Device types, such as DeviceInfo, DevicePairingInfo and
        /// InstallNotesItem, sit in the same Asset region as the asset types rather than in a
        /// region of their own.
        /// </summary>
        public static readonly Type[] DataTypes = new Type[]
            {
                #region all dto types

                #region Asset
                typeof(Zenlanix.Fleet.Services.Asset.AssetBasicInfo),
                typeof(Zenlanix.Fleet.Services.Asset.AssetBasicInfo[]),
                typeof(Zenlanix.Fleet.Services.Asset.AssetLocationInfo),
                typeof(Zenlanix.Fleet.Services.Asset.AssetLocationInfo[]),
                typeof(Zenlanix.Fleet.Services.Asset.AssetOdometerInfo),
                typeof(Zenlanix.Fleet.Services.Asset.AssetOdometerInfo[]),
                typeof(Zenlanix.Fleet.Services.Asset.AssetCurrentStateInfo),
                typeof(Zenlanix.Fleet.Services.Asset.AssetCurrentStateInfo[]),
                typeof(Zenlanix.Fleet.Services.Asset.AssetEngineHoursInfo),
                typeof(Zenlanix.Fleet.Services.Asset.AssetEngineHoursInfo[]),
                typeof(Zenlanix.Fleet.Services.Asset.CalampOdoInfo),
                typeof(Zenlanix.Fleet.Services.Asset.CalampOdoInfo[]),
                typeof(Zenlanix.Fleet.Services.Asset.CalampHourInfo),
                typeof(Zenlanix.Fleet.Services.Asset.CalampHourInfo[]),
                typeof(Zenlanix.Fleet.Services.Asset.AssetIdlehoursInfo),
                typeof(Zenlanix.Fleet.Services.Asset.AssetIdlehoursInfo[]),
                typeof(Zenlanix.Fleet.Services.Asset.AssetFuelusedInfo),
                typeof(Zenlanix.Fleet.Services.Asset.AssetFuelusedInfo[]),
                typeof(Zenlanix.Fleet.Services.Asset.PedigreeHourInfo),
                typeof(Zenlanix.Fleet.Services.Asset.PedigreeHourInfo[]),
                typeof(Zenlanix.Fleet.Services.Asset.PedigreeOdoInfo),
                typeof(Zenlanix.Fleet.Services.Asset.PedigreeOdoInfo[]),
                typeof(Zenlanix.Fleet.Services.Asset.SmartWitnessOdoInfo),
                typeof(Zenlanix.Fleet.Services.Asset.SmartWitnessOdoInfo[]),
                typeof(Zenlanix.Fleet.Services.Asset.OEMDD2HourInfo),
                typeof(Zenlanix.Fleet.Services.Asset.OEMDD2HourInfo[]),
                typeof(Zenlanix.Fleet.Services.Asset.AssetAddressInfo),
                typeof(Zenlanix.Fleet.Services.Asset.AssetAddressInfo[]),
                typeof(Zenlanix.Fleet.Services.Asset.AssetDetailInfo),
                typeof(Zenlanix.Fleet.Services.Asset.AssetDetailInfo[]),
                typeof(Zenlanix.Fleet.Services.Asset.AssetRentalSimpleInfo),
                typeof(Zenlanix.Fleet.Services.Asset.AssetRentalSimpleInfo[]),
                typeof(Zenlanix.Fleet.Services.Asset.AssetRentalInfo),
                typeof(Zenlanix.Fleet.Services.Asset.AssetRentalInfo[]),
                typeof(Zenlanix.Fleet.Services.Asset.AssetRentalChangeHistoryInfo),
                typeof(Zenlanix.Fleet.Services.Asset.AssetRentalChangeHistoryInfo[]),
                typeof(Zenlanix.Fleet.Services.Asset.MachineAttributeItem),
                typeof(Zenlanix.Fleet.Services.Asset.MachineAttributeItem[]),
                typeof(Zenlanix.Fleet.Services.Asset.MachineAttributes),
                typeof(Zenlanix.Fleet.Services.Asset.MachineAttributes[]),
                typeof(Zenlanix.Fleet.Services.Asset.MachineAttributeCategory),
                typeof(Zenlanix.Fleet.Services.Asset.MachineAttributeCategory[]),
                typeof(Zenlanix.Fleet.Services.Asset.MachineAttributeTab),
                typeof(Zenlanix.Fleet.Services.Asset.MachineAttributeTab[]),
                typeof(Zenlanix.Fleet.Services.Asset.MachineAttributeValue),
                typeof(Zenlanix.Fleet.Services.Asset.MachineAttributeValue[]),
                typeof(Zenlanix.Fleet.Services.Asset.AssetType),
                typeof(Zenlanix.Fleet.Services.Asset.AssetType[]),
                typeof(Zenlanix.Fleet.Services.Asset.AssetMake),
                typeof(Zenlanix.Fleet.Services.Asset.AssetMake[]),
                typeof(Zenlanix.Fleet.Services.Asset.AssetModel),
                typeof(Zenlanix.Fleet.Services.Asset.AssetModel[]),
                typeof(Zenlanix.Fleet.Services.Asset.MachineOtherInfo),
                typeof(Zenlanix.Fleet.Services.Asset.MachineOtherInfo[]),
                typeof(Zenlanix.Fleet.Services.Asset.AssetJobsiteInfo),
                typeof(Zenlanix.Fleet.Services.Asset.AssetJobsiteInfo[]),
                typeof(Zenlanix.Fleet.Services.Asset.AssetGroupInfo),
                typeof(Zenlanix.Fleet.Services.Asset.AssetGroupInfo[]),
                typeof(Zenlanix.Fleet.Services.Asset.AssetOdometerAdjustInfo),
                typeof(Zenlanix.Fleet.Services.Asset.AssetOdometerAdjustInfo[]),
                typeof(Zenlanix.Fleet.Services.Asset.AssetEngineHoursAdjustInfo),
                typeof(Zenlanix.Fleet.Services.Asset.AssetEngineHoursAdjustInfo[]),
                typeof(Zenlanix.Fleet.Services.Asset.AssetDetailInfo2),
                typeof(Zenlanix.Fleet.Services.Asset.AssetDetailInfo2[]),
                typeof(Zenlanix.Fleet.Services.Asset.AssetListItemInfo),
                typeof(Zenlanix.Fleet.Services.Asset.AssetListItemInfo[]),
                typeof(Zenlanix.Fleet.Services.Asset.PairedDeviceInfo),
                typeof(Zenlanix.Fleet.Services.Asset.PairedDeviceInfo[]),
                typeof(Zenlanix.Fleet.Services.Device.DeviceInfo),
                typeof(Zenlanix.Fleet.Services.Device.DeviceInfo[]),
                typeof(Zenlanix.Fleet.Services.Device.PairedAssetInfo),
                typeof(Zenlanix.Fleet.Services.Device.PairedAssetInfo[]),
                typeof(Zenlanix.Fleet.Services.Asset.AssetOnOffEvent),
                typeof(Zenlanix.Fleet.Services.Asset.AssetOnOffEvent[]),
                typeof(Zenlanix.Fleet.Services.Asset.AssetsOnOffEvent),
                typeof(Zenlanix.Fleet.Services.Asset.AssetsOnOffEvent[]),
                typeof(Zenlanix.Fleet.Services.Device.DeviceSourceInfo),
                typeof(Zenlanix.Fleet.Services.Device.DeviceSourceInfo[]),
                typeof(Zenlanix.Fleet.Services.Device.DeviceModelInfo),
                typeof(Zenlanix.Fleet.Services.Device.DeviceModelInfo[]),
                typeof(Zenlanix.Fleet.Services.Asset.AssetTripInfo),
                typeof(Zenlanix.Fleet.Services.Asset.AssetTripInfo[]),
                typeof(Zenlanix.Fleet.Services.Asset.AssetListItemInfo2),
                typeof(Zenlanix.Fleet.Services.Asset.AssetListItemInfo2[]),
                typeof(Zenlanix.Fleet.Services.Asset.AssetSummaryInfo),
                typeof(Zenlanix.Fleet.Services.Asset.AssetSummaryInfo[]),
                typeof(Zenlanix.Fleet.Services.Asset.AssetDocumentInfo),
                typeof(Zenlanix.Fleet.Services.Asset.AssetDocumentInfo[]),
                typeof(Zenlanix.Fleet.Services.Asset.AssetAlertsInfo),
                typeof(Zenlanix.Fleet.Services.Asset.AssetAlertsInfo[]),
                typeof(Zenlanix.Fleet.Services.Asset.AssetPMPlanInfo),
                typeof(Zenlanix.Fleet.Services.Asset.AssetPMPlanInfo[]),
                typeof(Zenlanix.Fleet.Services.Asset.AssetStatusInfo),
                typeof(Zenlanix.Fleet.Services.Asset.AssetStatusInfo[]),
                typeof(Zenlanix.Fleet.Services.Asset.AssetMaintenanceRecordInfo),
                typeof(Zenlanix.Fleet.Services.Asset.AssetMaintenanceRecordInfo[]),
                typeof(Zenlanix.Fleet.Services.Asset.AssetExtInfo),
                typeof(Zenlanix.Fleet.Services.Asset.AssetExtInfo[]),
                typeof(Zenlanix.Fleet.Services.Asset.AttachmentAttributeInfo),
                typeof(Zenlanix.Fleet.Services.Asset.AttachmentAttributeInfo[]),
                typeof(Zenlanix.Fleet.Services.Device.InstallNotesItem),
                typeof(Zenlanix.Fleet.Services.Device.InstallNotesItem[]),
                typeof(Zenlanix.Fleet.Services.Asset.AssetMergeInfo),
                typeof(Zenlanix.Fleet.Services.Asset.AssetMergeInfo[]),
                typeof(Zenlanix.Fleet.Services.Asset.ShareAssetItem),
                typeof(Zenlanix.Fleet.Services.Asset.ShareAssetItem[]),
                typeof(Zenlanix.Fleet.Services.Asset.SharableCustomerInfo),
                typeof(Zenlanix.Fleet.Services.Asset.SharableCustomerInfo[]),
                typeof(Zenlanix.Fleet.Services.Asset.AssetShareInfo),
                typeof(Zenlanix.Fleet.Services.Asset.AssetShareInfo[]),
                typeof(Zenlanix.Fleet.Services.Device.DevicePairingInfo),
                typeof(Zenlanix.Fleet.Services.Device.DevicePairingInfo[]),
                typeof(Zenlanix.Fleet.Services.Device.DevicePairingLog),
                typeof(Zenlanix.Fleet.Services.Device.DevicePairingLog[]),
                typeof(Zenlanix.Fleet.Services.Device.DevicePairingAttachmentItem),
                typeof(Zenlanix.Fleet.Services.Device.DevicePairingAttachmentItem[]),
                typeof(Zenlanix.Fleet.Services.Asset.AssetLocationInfo1),
                typeof(Zenlanix.Fleet.Services.Asset.AssetLocationInfo1[]),
                typeof(Zenlanix.Fleet.Services.Asset.AssetHistoryInfo),
                typeof(Zenlanix.Fleet.Services.Asset.AssetHistoryInfo[]),
                typeof(Zenlanix.Fleet.Services.Asset.DataSourceInfo),
                typeof(Zenlanix.Fleet.Services.Asset.DataSourceInfo[])
                #endregion

                #endregion
            };
    }

}
