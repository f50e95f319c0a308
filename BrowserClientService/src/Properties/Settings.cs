/*
 * Holds the program's settings through ApplicationSettingsBase. The user-scoped values (remembered
 * name, password and remember flag) can be written and are stored per user once Save is called.
 * The application-scoped values (game name, server address and port, notice and ad addresses) are
 * read-only at run time and are used for startup. Any value missing from the configuration falls
 * back to its DefaultSettingValue text, converted to the property's type.
 */
using System.Configuration;

namespace BrowserClientService.Properties
{
    /// <summary>
    /// 程序设置：用户范围记住登陆账号，应用程序范围为启动参数
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so that every caller shares one copy and access to it is
        /// thread-safe.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("")]
        public string userName
        {
            get { return ((string)(this["userName"])); }
            set { this["userName"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("")]
        public string userPwd
        {
            get { return ((string)(this["userPwd"])); }
            set { this["userPwd"] = value; }
        }

        /// <summary>
        /// The default text "False" is converted to a bool, so the flag starts off unset.
        /// </summary>
        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        public bool isRemember
        {
            get { return ((bool)(this["isRemember"])); }
            set { this["isRemember"] = value; }
        }

        /// <summary>
        /// Application scope means there is no setter; the value can be changed only in the
        /// configuration file.
        /// </summary>
        [ApplicationScopedSetting()]
        [DefaultSettingValue("纵横")]
        public string GameName
        {
            get { return ((string)(this["GameName"])); }
        }

        [ApplicationScopedSetting()]
        [DefaultSettingValue("127.0.0.1")]
        public string ServerAddress
        {
            get { return ((string)(this["ServerAddress"])); }
        }

        /// <summary>
        /// The default text "5680" is converted to an int, so the port is 5680 when the
        /// configuration does not set one.
        /// </summary>
        [ApplicationScopedSetting()]
        [DefaultSettingValue("5680")]
        public int ServerPort
        {
            get { return ((int)(this["ServerPort"])); }
        }

        [ApplicationScopedSetting()]
        [DefaultSettingValue("http://www.assist-service.example")]
        public string NoticeAddress
        {
            get { return ((string)(this["NoticeAddress"])); }
        }

        [ApplicationScopedSetting()]
        [DefaultSettingValue("http://www.assist-portal.example")]
        public string AdAddress
        {
            get { return ((string)(this["AdAddress"])); }
        }
    }
}
