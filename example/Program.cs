/*
 * Prints what the shared permission manager decides for the role it loads. First it lists each
 * function's usable and hidden flags. Then it shows the BE solutions that pass the licence filter,
 * and for every BE solution in the file, whether the role holds it and what its debug permission
 * is. The load must come first, because the role and its lists come from the file.
 */
using Common.Public.Enums;
using PermissionManager;
using PermissionManager.Enum;
using System;
using System.Linq;

namespace Example
{
    /// <summary>
    /// Does the host program's part: loads the permission file, then prints what the library
    /// decides for each function and each BE cabinet solution.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            FuncPermissionManager manager = FuncPermissionManager.Instance;
            manager.LoadFuncPermissionConfig();
            Console.WriteLine("Role: " + manager.CurrentRole.RoleName);
            foreach (FunctionItemType function in System.Enum.GetValues(typeof(FunctionItemType)))
            {
                // The value printed as usable comes from GetFuncPermissionIsDisable, which the
                // tests show is true for the functions the role lists as enabled.
                Console.WriteLine(function + ": usable " + manager.GetFuncPermissionIsDisable(function, true) + ", hidden " + manager.GetFuncPermissionIsHide(function));
            }
            Console.WriteLine("Licensed BE solutions: " + string.Join(", ", manager.GetCabinetSolutionByConfig(CabinetType.BE).Select(solution => solution.CabinetSolutionTypeId)));
            foreach (var solution in manager.GetCabinetALLSolutionByConfig(CabinetType.BE))
            {
                int id = solution.CabinetSolutionTypeId;
                Console.WriteLine("Solution " + id + ": licensed " + manager.IsCurrentRoleContainsSolution(id) + ", debug permission " + manager.GetCabinetSolutionDebugPermission(id));
            }
        }
    }
}
