// Stand-in for the maker's shared library Common.Public: only the enum members that
// PermissionManager uses.
namespace Common.Public.Enums
{
    /// <summary>
    /// Cabinet types; GetCabinetSolutionByConfig filters the solutions of BE by licence.
    /// </summary>
    public enum CabinetType
    {
        BE,
    }

    /// <summary>
    /// Debug effects permission of a cabinet solution; the solution file may hold other numbers.
    /// </summary>
    public enum CabDebuggEffectsPermissionsEnum
    {
        NoValue,
    }
}
