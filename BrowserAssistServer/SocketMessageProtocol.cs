/*
 * The messages between the program and the account server. On the wire each message is a 4-byte
 * length followed by that many bytes: the command, the child param and the data as UTF-8 text.
 */
using System.IO;
using System.Text;

namespace BrowserAssistServer
{
    /// <summary>
    /// 通讯协议
    /// </summary>
    public static class SocketMessageProtocol
    {
        /// <summary>
        /// 命令
        /// </summary>
        public enum CommandParams : byte
        {
            logi, rech, regi, upda, find, logo, veri, info
        }

        /// <summary>
        /// 子命令：处理结果
        /// </summary>
        public enum ChildParams : byte
        {
            success, failed
        }

        /// <summary>
        /// 写入一条消息
        /// </summary>
        public static void WriteMessage(Stream stream, CommandParams command, ChildParams childCommand, string data)
        {
            byte[] text = Encoding.UTF8.GetBytes(data ?? string.Empty);
            BinaryWriter writer = new BinaryWriter(stream);
            writer.Write(text.Length + 2);
            writer.Write((byte)command);
            writer.Write((byte)childCommand);
            writer.Write(text);
            writer.Flush();
        }

        /// <summary>
        /// 读取一条消息，连接关闭时返回null
        /// </summary>
        public static ClientHelper.GameDataEventArgs ReadMessage(Stream stream)
        {
            BinaryReader reader = new BinaryReader(stream);
            byte[] length = reader.ReadBytes(4);
            if (length.Length < 4)
            {
                return null;
            }
            byte[] body = reader.ReadBytes(System.BitConverter.ToInt32(length, 0));
            if (body.Length < 2)
            {
                return null;
            }
            return new ClientHelper.GameDataEventArgs((CommandParams)body[0], (ChildParams)body[1], Encoding.UTF8.GetString(body, 2, body.Length - 2));
        }
    }
}
