
namespace RALVAVEX.AMQP.Models
{
    /// <summary>
    /// 消息发送基类
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class AMQPMessageBaseRequest<T> : MessageBaseModel<T>
    {
    }
    /// <summary>
    /// 消息发送基类
    /// </summary>
    public class AMQPMessageBaseRequest : AMQPMessageBaseRequest<string>
    {
    }
}
