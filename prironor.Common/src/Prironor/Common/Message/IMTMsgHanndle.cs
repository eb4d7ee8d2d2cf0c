using Prironor.DataModel.Common;
using DataModel;

namespace Prironor.Common.Message
{
    /// <summary>
    /// Receivers are handed message and subject as object, so each handler has to cast them
    /// according to type.
    /// </summary>
    public interface IMTMsgHanndle
    {
        /// <summary>
        /// 处理消息
        /// </summary>
        /// <param name="type"></param>
        /// <param name="message"></param>
        /// <param name="subject"></param>
        void MsgHanndle(MTMsgType type, object message, object subject);
    }

    /// <summary>
    /// 消息类型
    /// </summary>
    public enum MTMsgType
    {
        /// <summary>
        /// 行情
        /// </summary>
        HQSnapShot,
        /// <summary>
        /// Kline has no doc comment of its own. Its value is 1, after HQSnapShot at 0.
        /// </summary>
        Kline
    }
    /// <summary>
    /// 消息的优先级别
    /// </summary>
    public enum MessageSubLevel
    {
        /// <summary>
        /// Low is value 0, so an unset MessageSubLevel defaults to Low.
        /// </summary>
        Low,
        /// <summary>
        /// 第一优先级（优先级最高的使用）
        /// </summary>
        Nolmal,
        /// <summary>
        /// 第二优先级(一般不用）
        /// </summary>
        High
    }

    /// <summary>
    /// 消息处理的结果
    /// </summary>
    public enum MessageResult
    {
        /// <summary>
        /// 成功
        /// </summary>
        Succeed, 
        /// <summary>
        /// 有错误
        /// </summary>
        Failed, 
        /// <summary>
        /// 超时
        /// </summary>
        TimeOut, 
        /// <summary>
        /// 已处理
        /// </summary>
        Handled
    }
}
