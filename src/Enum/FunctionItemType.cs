/*
 * Names each function a role can hide or disable. The converters parse members by name from
 * binding values, and each role's config entries are mapped onto these members when the JSON is
 * read.
 */
namespace PermissionManager.Enum
{
    public enum FunctionItemType
    {
        CabinetSave,
        CabinetSend,
        CabinetSolidify,
        CabinetPublishRVersionR,
        CabinetPublishRVersionT,
        CabinetPublishTVersionR,
        CabinetPublishTVersionT,
        CabinetToCloud,
        CabinetToNCP,
        CabinetImport,
        CabinetCopy,
        CabinetNewSave,
        CabinetMove,
        CabinetDelete,
        CabinetConvert,
        DeviceBrush,
        DeviceUpgradeCommon,
        DeviceUpgradeBackDoor,
        DeviceUplaodFile,
        CabinetBurning,
        BackDoor,
        DisableCurrentGain,
        NoContainCurrentGain,
    }
}
