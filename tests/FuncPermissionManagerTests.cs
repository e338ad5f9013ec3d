using FrameWork.GlobalCommon.CommonApplication;
using Newtonsoft.Json;
using PermissionManager.Enum;
using System;
using System.IO;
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
            File.WriteAllText(path, Convert.ToBase64String(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(content))));
        }

        /// <summary>
        /// Writes the roles FAE and None and loads them.
        /// </summary>
        private void LoadRoles()
        {
            WriteConfig(ApplicationConstants.PermissionManagerPath, new[]
            {
                new { RoleName = "FAE", Functions = new[] { new { FunctionName = "BackDoor", IsEnabled = true, IsHidden = false } } },
                new { RoleName = "None", Functions = new[] { new { FunctionName = "BackDoor", IsEnabled = false, IsHidden = true } } },
            });
            this.manager.LoadFuncPermissionConfig();
        }

        [Fact]
        public void LoadFuncPermissionConfigMakesNoneCurrentWithoutLicence()
        {
            this.manager.CurrentRole = null;
            string changed = null;
            this.manager.PropertyChanged += (sender, e) => changed = e.PropertyName;

            this.LoadRoles();

            Assert.Equal(RoleType.None, this.manager.CurrentRole.RoleName);
            Assert.Equal("CurrentRole", changed);
        }
    }
}
