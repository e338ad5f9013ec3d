/*
 * Checks the shared manager against permission and solution files that the tests write just before
 * they read them. Instance is one object, so a role a test sets or clears stays there for the next
 * test, and all but one test load the roles again first. With no licence setting, None becomes the
 * current role on load and only solution 0 counts as licensed.
 */
using Common.Public.Enums;
using FrameWork.GlobalCommon.CommonApplication;
using Newtonsoft.Json;
using PermissionManager.Enum;
using PermissionManager.Model;
using System;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace PermissionManager.Tests
{
    /// <summary>
    /// Runs the jobs of the shared FuncPermissionManager.Instance against files written at the
    /// ApplicationConstants paths, with no licence setting; one collection, never in parallel.
    /// </summary>
    [Collection("FuncPermissionManager")]
    public class FuncPermissionManagerTests
    {
        private readonly FuncPermissionManager manager = FuncPermissionManager.Instance;

        /// <summary>
        /// Writes the content as the files hold it: Base64 of UTF-8 JSON.
        /// </summary>
        private static void WriteConfig(string path, object content)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // The files hold Base64 of UTF-8 JSON, so the object is serialized to JSON, turned
            // into UTF-8 bytes and then into Base64, and File.WriteAllText replaces what was at
            // the path before.
            File.WriteAllText(path, Convert.ToBase64String(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(content))));
        }

        /// <summary>
        /// Writes the roles FAE and None, where None lists CabinetSave usable and BackDoor disabled
        /// and hidden, and loads them.
        /// </summary>
        private void LoadRoles()
        {
            // FunctionName is written as text such as BackDoor, and the tests expect it to match
            // the FunctionItemType member of that name.
            WriteConfig(ApplicationConstants.PermissionManagerPath, new[]
            {
                new { RoleName = "FAE", Functions = new[] { new { FunctionName = "BackDoor", IsEnabled = true, IsHidden = false } } },
                new
                {
                    RoleName = "None",
                    Functions = new[]
                    {
                        new { FunctionName = "CabinetSave", IsEnabled = true, IsHidden = false },
                        new { FunctionName = "BackDoor", IsEnabled = false, IsHidden = true },
                    },
                },
            });
            this.manager.LoadFuncPermissionConfig();
        }

        /// <summary>
        /// Writes the BE solutions 0, 1 and 2, whose debug permissions are NoValue, 1 and 2.
        /// </summary>
        private static void WriteSolutions()
        {
            WriteConfig(ApplicationConstants.CabinetSolutionPath, new[]
            {
                new
                {
                    // CabinetType is written as the text BE, and each id is also used as its debug
                    // permission value, so id 1 gets permission 1 and id 0 gets NoValue, the
                    // enum's first member.
                    CabinetType = "BE",
                    CabinetSolution = new[] { 0, 1, 2 }.Select(id => new { CabinetSolutionTypeId = id, CabinetSolutionDebuggEffects = id }),
                },
            });
        }

        [Fact]
        public void LoadFuncPermissionConfigMakesNoneCurrentWithoutLicence()
        {
            // Clearing CurrentRole first means the role the load sets is different from the one
            // before it.
            this.manager.CurrentRole = null;
            string changed = null;
            // The handler keeps the name of the last property that changed, and it stays
            // subscribed on the shared instance after the test ends.
            this.manager.PropertyChanged += (sender, e) => changed = e.PropertyName;

            this.LoadRoles();

            Assert.Equal(RoleType.None, this.manager.CurrentRole.RoleName);
            Assert.Equal("CurrentRole", changed);
        }

        [Fact]
        public void GetFuncPermissionIsDisableIsTrueOnlyForListedEnabledFunctions()
        {
            this.LoadRoles();

            // CabinetSave is listed as enabled for None, so it reads true. BackDoor is listed as
            // disabled and CabinetSend is not listed, so both read false, as does any function
            // once CurrentRole is null.
            Assert.True(this.manager.GetFuncPermissionIsDisable(FunctionItemType.CabinetSave));
            Assert.False(this.manager.GetFuncPermissionIsDisable(FunctionItemType.BackDoor, true));
            Assert.False(this.manager.GetFuncPermissionIsDisable(FunctionItemType.CabinetSend));
            this.manager.CurrentRole = null;
            Assert.False(this.manager.GetFuncPermissionIsDisable(FunctionItemType.CabinetSave));
        }

        [Fact]
        public void GetFuncPermissionIsHideIsTrueOnlyForListedHiddenFunctions()
        {
            this.LoadRoles();

            // Only BackDoor is listed as hidden for None, so an unlisted function and a null role
            // both give false.
            Assert.True(this.manager.GetFuncPermissionIsHide(FunctionItemType.BackDoor));
            Assert.False(this.manager.GetFuncPermissionIsHide(FunctionItemType.CabinetSend));
            this.manager.CurrentRole = null;
            Assert.False(this.manager.GetFuncPermissionIsHide(FunctionItemType.BackDoor));
        }

        [Fact]
        public void SetCurrentRoleToNonePutsNoneBack()
        {
            this.LoadRoles();
            // Setting a bare FAE role shows that SetCurrentRoleToNone puts back the loaded None
            // role instead of keeping the current one.
            this.manager.CurrentRole = new Role { RoleName = RoleType.FAE };

            this.manager.SetCurrentRoleToNone();

            Assert.Equal(RoleType.None, this.manager.CurrentRole.RoleName);
        }

        [Fact]
        public void OnlySolutionZeroIsLicensedWithoutLicence()
        {
            this.LoadRoles();

            // With no licence setting, the licence list is the single string 0, so solution 0 is
            // contained and solution 1 is not.
            Assert.Equal(new[] { "0" }, this.manager.GetTempRolesString());
            Assert.True(this.manager.IsCurrentRoleContainsSolution(0));
            Assert.False(this.manager.IsCurrentRoleContainsSolution(1));
        }

        [Fact]
        public void GetCabinetSolutionByConfigKeepsOnlyLicensedSolutions()
        {
            this.LoadRoles();
            WriteSolutions();

            // The filtered call keeps only ids that the licence list holds, here 0, while the ALL
            // call returns all three from the file.
            Assert.Equal(new[] { 0 }, this.manager.GetCabinetSolutionByConfig(CabinetType.BE).Select(solution => solution.CabinetSolutionTypeId));
            Assert.Equal(new[] { 0, 1, 2 }, this.manager.GetCabinetALLSolutionByConfig(CabinetType.BE).Select(solution => solution.CabinetSolutionTypeId));
            // An empty array in the file holds no BE entry, and the filtered call then gives null
            // instead of an empty list.
            WriteConfig(ApplicationConstants.CabinetSolutionPath, new object[0]);
            Assert.Null(this.manager.GetCabinetSolutionByConfig(CabinetType.BE));
        }

        [Fact]
        public void GetCabinetSolutionDebugPermissionReadsTheListedId()
        {
            // The debug permission is read from the file with no roles loaded. Id 2 gives its
            // stored value 2, and an id the file lacks, such as 5, gives NoValue.
            WriteSolutions();

            Assert.Equal((CabDebuggEffectsPermissionsEnum)2, this.manager.GetCabinetSolutionDebugPermission(2));
            Assert.Equal(CabDebuggEffectsPermissionsEnum.NoValue, this.manager.GetCabinetSolutionDebugPermission(5));
        }
    }
}
