// Stand-in for the maker's shared library Common.Public: the cabinet solution models that the
// cabinet solution file deserializes into.
using Common.Public.Enums;
using System.Collections.Generic;

namespace Common.Public.Models
{
    /// <summary>
    /// One cabinet type and its solutions.
    /// </summary>
    public class CabinetConfigModel
    {
        public CabinetType CabinetType { get; set; }
        public List<CabinetSolutionConfigModel> CabinetSolution { get; set; }
    }

    /// <summary>
    /// One cabinet solution, by id, with its debug effects permission.
    /// </summary>
    public class CabinetSolutionConfigModel
    {
        public int CabinetSolutionTypeId { get; set; }
        public CabDebuggEffectsPermissionsEnum CabinetSolutionDebuggEffects { get; set; }
    }
}
