/*
 * The data that travels in a message, serialized by SerializeHelper. Classes ending in _s are sent
 * by the program, those ending in _c come back from the server; every reply carries ShowMsg.
 */
using System;

namespace BrowserAssistServer.Data
{
    /// <summary>
    /// 登陆、注册的用户数据
    /// </summary>
    public class TransferUserData_s
    {
        public string UserName { get; set; }
        public string UserPwd { get; set; }
        public string Email { get; set; }
        public string QqNum { get; set; }
        public string Recommend { get; set; }
        public string MacAddress { get; set; }
        public string PlayGame { get; set; }
        public bool ReConnected { get; set; }
    }

    /// <summary>
    /// 充值数据
    /// </summary>
    public class TransferRechargeData_s
    {
        public string PlayGame { get; set; }
        public string UserName { get; set; }
        public string CardNum { get; set; }
        public string CardPwd { get; set; }
    }

    /// <summary>
    /// 更新密码数据
    /// </summary>
    public class TransferUpdateData_s
    {
        public string PlayGame { get; set; }
        public string UserName { get; set; }
        public string UserPwd { get; set; }
        public string NewUserPwd { get; set; }
    }

    /// <summary>
    /// 找回密码数据
    /// </summary>
    public class TransferFindData_s
    {
        public string PlayGame { get; set; }
        public string UserName { get; set; }
        public string EmailOrQQ { get; set; }
    }

    /// <summary>
    /// 服务器消息
    /// </summary>
    public class TransferMsgData
    {
        public string ShowMsg { get; set; }
    }

    /// <summary>
    /// 登陆返回
    /// </summary>
    public class TransferLoginData_c : TransferMsgData
    {
        public string DetailInfo { get; set; }
        public DateTime ExpireTime { get; set; }
    }

    /// <summary>
    /// 充值返回
    /// </summary>
    public class TransferRechargeData_c : TransferMsgData
    {
        public DateTime ExpireTime { get; set; }
    }

    /// <summary>
    /// 注册返回
    /// </summary>
    public class TransferRegData_c : TransferMsgData
    {
    }

    /// <summary>
    /// 更新密码返回
    /// </summary>
    public class TransferUpdateData_c : TransferMsgData
    {
    }

    /// <summary>
    /// 找回密码返回
    /// </summary>
    public class TransferFindData_c : TransferMsgData
    {
        public string FindPwd { get; set; }
    }

    /// <summary>
    /// 服务器注销
    /// </summary>
    public class TransferLogOutData_c : TransferMsgData
    {
    }

    /// <summary>
    /// 版本信息
    /// </summary>
    public class TransferVerData
    {
        public bool IsStop { get; set; }
        public string UpdateUrl { get; set; }
    }

    /// <summary>
    /// 到期时间变化
    /// </summary>
    public class ExpireEventArgs : EventArgs
    {
        public DateTime ExpireTime { get; set; }
    }
}
