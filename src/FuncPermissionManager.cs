/*
 * Holds the permission role picked from the license setting and answers per-function hide and
 * enable queries, plus which cabinet solutions the license allows. LoadFuncPermissionConfig must
 * run first: it reads a Base64-encoded UTF-8 JSON file into the role list and sets CurrentRole,
 * which the converters and query methods then read. The cabinet solution methods reread their own
 * encoded JSON file on every call and overwrite the shared solution fields each time.
 */
using Common.Public.Models;
using Controls.MessageBox;
using FrameWork.GlobalCommon.CommonApplication;
using GalaSoft.MvvmLight;
using Newtonsoft.Json;
using PermissionManager.Model;
using System.Collections.Generic;
using System.Linq;
using Common.Log;
using System;
using System.Text;

namespace PermissionManager
{
    public class FuncPermissionManager : ViewModelBase
    {
        /// <summary>
        /// Single shared instance used by the converters; the private constructor stops other
        /// instances being made.
        /// </summary>
        public static readonly FuncPermissionManager Instance = new FuncPermissionManager();
        /// <summary>
        /// Roles from the last LoadFuncPermissionConfig call; null until then, which makes
        /// GetTempRolesString return null and IsCurrentRoleContainsSolution return false.
        /// </summary>
        private List<Role> _roles { get; set; }
        private Role _currentRole { get; set; }
        public Role CurrentRole
        {
            get { return this._currentRole; }
            set
            {
                this._currentRole = value;
                this.RaisePropertyChanged("CurrentRole");
            }
        }

        public int TempCabinetALLSolution = 0;
        public bool IsFirstUpDateConfigureUI = false;

        private FuncPermissionManager() { }
        private List<CabinetConfigModel> _cabinetSolutionConfig { get; set; }
        private List<CabinetSolutionConfigModel> _cabinetSolutions { get; set; }

        /// <summary>
        /// 当前柜子方案组合
        /// </summary>
        public List<CabinetSolutionConfigModel> GetCabinetSolutionByConfig(Common.Public.Enums.CabinetType cabinetType)
        {
            string strCabinetSolutionConfig = System.IO.File.ReadAllText(ApplicationConstants.CabinetSolutionPath);
            strCabinetSolutionConfig = Encoding.UTF8.GetString(Convert.FromBase64String(strCabinetSolutionConfig));
            _cabinetSolutionConfig = JsonConvert.DeserializeObject<List<CabinetConfigModel>>(strCabinetSolutionConfig);
            // Takes the solutions of the first config entry with this cabinet type; if no entry
            // has the type, the result is null.
            _cabinetSolutions = _cabinetSolutionConfig.FirstOrDefault(r => r.CabinetType == cabinetType)?.CabinetSolution;

            if (_cabinetSolutions == null)
            {
                return null;
            }
            //如果是BE，需要根据授权编号返回对应柜子方案
            if (cabinetType == Common.Public.Enums.CabinetType.BE)
            {
                // Needs roles loaded first, since the license list comes back null without them.
                var solutionArray = this.GetTempRolesString();
                // Keeps solutions whose id string equals a whole license entry: license "1,3"
                // keeps ids 1 and 3 but not 13, and "1, 3" keeps only 1 because the space stays in
                // " 3".
                this._cabinetSolutions = _cabinetSolutions.Where((r) => solutionArray.Contains(r.CabinetSolutionTypeId.ToString())).ToList();
            }
            return _cabinetSolutions;
        }

        /// <summary>
        /// Does the same read as GetCabinetSolutionByConfig without the license filter, so BE gets
        /// every configured solution; returns null when no entry has this type.
        /// </summary>
        public List<CabinetSolutionConfigModel> GetCabinetALLSolutionByConfig(Common.Public.Enums.CabinetType cabinetType)
        {
            string strCabinetSolutionConfig = System.IO.File.ReadAllText(ApplicationConstants.CabinetSolutionPath);
            strCabinetSolutionConfig = Encoding.UTF8.GetString(Convert.FromBase64String(strCabinetSolutionConfig));
            _cabinetSolutionConfig = JsonConvert.DeserializeObject<List<CabinetConfigModel>>(strCabinetSolutionConfig);
            _cabinetSolutions = _cabinetSolutionConfig.FirstOrDefault(r => r.CabinetType == cabinetType)?.CabinetSolution;

            return _cabinetSolutions;
        }

        /// <summary>
        /// 加载功能权限配置
        /// </summary>
        public void LoadFuncPermissionConfig()
        {
            // Reads the Base64 text, decodes it as UTF-8 and deserializes the role list, replacing
            // any earlier one.
            string strPermissionConfig = System.IO.File.ReadAllText(ApplicationConstants.PermissionManagerPath);
            strPermissionConfig = Encoding.UTF8.GetString(Convert.FromBase64String(strPermissionConfig));
            this._roles = JsonConvert.DeserializeObject<List<Role>>(strPermissionConfig);
            string license = Commom.Helper.ConfigurationHelper.Get("RoleLicense");
            // Maps the RoleLicense setting to a role: "1" is FAE, "2" is Manufacturer, and
            // anything else, including a missing value, is None.
            switch (license)
            {
                case "1":
                    this.CurrentRole = this._roles.FirstOrDefault(R => R.RoleName == Enum.RoleType.FAE);//通过配置的ROLEType决定是工程师，厂商 普通
                    break;
                case "2":
                    this.CurrentRole = this._roles.FirstOrDefault(R => R.RoleName == Enum.RoleType.Manufacturer);
                    break;
                case "3":
                    this.CurrentRole = this._roles.FirstOrDefault(R => R.RoleName == Enum.RoleType.None);
                    break;
                // If the config holds no role of the chosen type, CurrentRole becomes null and
                // every function query returns false.
                default:
                    this.CurrentRole = this._roles.FirstOrDefault(R => R.RoleName == Enum.RoleType.None);
                    break;
            }
        }

        /// <summary>
        /// Requires LoadFuncPermissionConfig to have run, since it searches the loaded role list.
        /// </summary>
        public void SetCurrentRoleToNone()
        {
            this.CurrentRole = this._roles.FirstOrDefault(R => R.RoleName == Enum.RoleType.None);
        }

        /// <summary>
        /// Returns the CabinetSolutionsLicense setting split on commas, so "2,5" gives ["2","5"]; a
        /// missing setting gives ["0"], and no loaded roles gives null.
        /// </summary>
        public string[] GetTempRolesString()
        {
            if (this._roles == null || this._roles.Count == 0)
            {
                return null;
            }

            var license = Commom.Helper.ConfigurationHelper.Get("CabinetSolutionsLicense");//从授权文件读取柜子方案信息

            // An empty setting is not null, so it yields [""], which matches no solution id.
            if (license == null)
            {
                license = "0";

            }
            string[] licenseArray = license.Split(',');

            return licenseArray;
        }
        /// <summary>
        /// True only when roles are loaded and the id's decimal string is one of the license
        /// entries; id 5 with license "2,5" gives true.
        /// </summary>
        public bool IsCurrentRoleContainsSolution(int cabinetSolutionId)
        {
            if (this._roles == null || this._roles.Count == 0)
            {
                return false;
            }
            var tempRolesStringArray = this.GetTempRolesString();
            if (tempRolesStringArray == null || tempRolesStringArray.Length == 0)
            {
                return false;
            }
            else
            {
                return tempRolesStringArray.Contains(cabinetSolutionId.ToString());

            }

        }
        /// <summary>
        /// Looks up one solution's debug-effects permission in the unfiltered list for the type,
        /// which defaults to BE; a missing type, an empty list or an unknown id gives NoValue.
        /// </summary>
        public Common.Public.Enums.CabDebuggEffectsPermissionsEnum GetCabinetSolutionDebugPermission(int cabinetSolutionId, Common.Public.Enums.CabinetType cabinetType = Common.Public.Enums.CabinetType.BE)
        {

            // Rereads the solution file and overwrites the shared solution fields on every call.
            List<CabinetSolutionConfigModel> tempCabinetSolutionConfig = this.GetCabinetALLSolutionByConfig(cabinetType);
            if (tempCabinetSolutionConfig == null || tempCabinetSolutionConfig.Count == 0)
            {
                return Common.Public.Enums.CabDebuggEffectsPermissionsEnum.NoValue;
            }
            return tempCabinetSolutionConfig.FirstOrDefault(r => r.CabinetSolutionTypeId == cabinetSolutionId)?.CabinetSolutionDebuggEffects ?? Common.Public.Enums.CabDebuggEffectsPermissionsEnum.NoValue;


        }
        /// <summary>
        /// Gives the hidden flag of the first current-role item matching the function, so later
        /// duplicates are ignored; no role gives false, and an unlisted function is logged and also
        /// gives false, leaving it visible.
        /// </summary>
        public bool GetFuncPermissionIsHide(Enum.FunctionItemType funcName)
        {
            if (this.CurrentRole == null)//空的isDisable返回false
            {
                return false;
            }
            foreach (FunctionItem item in this.CurrentRole.Functions)
            {
                if (item.FunctionName == funcName)//找到了功能权限
                {
                    return item.IsHidden;
                }
            }
            LogHelper.WriteLog("FuncPermissionManager.GetFuncPermissionIsDisable", "找不到权限所匹配得功能是否隐藏，请检查权限配置", ErrLevel.Low);
            return false;
        }
        /// <summary>
        /// 通过功能名动态获取功能是否禁用
        /// </summary>
        /// <param name="funcName"></param>
        /// <returns>true:可以用;false:禁用</returns>
        public bool GetFuncPermissionIsDisable(Enum.FunctionItemType funcName, bool isShowMessage = false)
        {
            if (this.CurrentRole == null)//空的isDisable返回false
            {
                if (isShowMessage)
                {
                    NovaMessageBox.Show(LangStrResource.ModeBase.GetLangStrEx("不具备对应操作权限", "Permission_No"), NovaMessageBoxImage.Error);
                }
                return false;
            }
            foreach (FunctionItem item in this.CurrentRole.Functions)
            {
                if (item.FunctionName == funcName)//找到了功能权限
                {
                    if (!item.IsEnabled && isShowMessage)
                    {
                        NovaMessageBox.Show(LangStrResource.ModeBase.GetLangStrEx("不具备对应操作权限", "Permission_No"), NovaMessageBoxImage.Error);
                    }
                    return item.IsEnabled;
                }
            }
            LogHelper.WriteLog("FuncPermissionManager.GetFuncPermissionIsDisable", "找不到权限所匹配得功能是否禁用，请检查权限配置", ErrLevel.Low);
            return false;
        }

        /// <summary>
        /// 动态设置功能是否可用
        /// </summary>
        /// <param name="funcName"></param>
        /// <param name="isEnable">是否可用?</param>
        /// <param name="isHidden">是否隐藏?</param>
        /// <returns>找到权限匹配的功能:true;没找到:false;</returns>
        private bool SetFuncPermissionEnableAndHidden(Enum.FunctionItemType funcName, bool isEnable = false, bool isHidden = false)
        {
            if (this.CurrentRole == null)
            {
                return false;
            }
            for (int i = 0; i < this.CurrentRole.Functions.Count; i++)
            {
                if (this.CurrentRole.Functions[i].FunctionName == funcName)
                {
                    this.CurrentRole.Functions[i].IsEnabled = isEnable;
                    this.CurrentRole.Functions[i].IsHidden = isHidden;
                    return true;
                }
            }
            LogHelper.WriteLog("FuncPermissionManager.SetFuncPermissionEnable", "找不到权限所匹配得功能是否禁用，请检查权限配置", ErrLevel.Low);
            return false;
        }

    }
}
