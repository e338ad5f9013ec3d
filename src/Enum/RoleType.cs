/*
 * Role kinds in the permission config; license values never select Admin.
 */
namespace PermissionManager.Enum
{
    public enum RoleType
    {
        Admin,
        FAE,
        Manufacturer,
        None,
    }
}
