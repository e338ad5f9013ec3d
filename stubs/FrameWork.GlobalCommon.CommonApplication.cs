// Stand-in for the maker's shared library FrameWork.GlobalCommon: where the application keeps
// its configuration files.
using System;
using System.IO;

namespace FrameWork.GlobalCommon.CommonApplication
{
    /// <summary>
    /// Paths of the permission and cabinet solution files under the application's base directory.
    /// </summary>
    public static class ApplicationConstants
    {
        public static readonly string PermissionManagerPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "PermissionManager.config");
        public static readonly string CabinetSolutionPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "CabinetSolution.config");
    }
}
