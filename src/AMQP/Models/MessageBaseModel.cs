
namespace RALVAVEX.AMQP.Models
{
    /// <summary>
    /// A message with a string payload. SendTime defaults to local DateTime.Now when the object is
    /// created, not when it is sent.
    /// </summary>
    public class MessageBaseModel : MessageBaseModel<string>
    {
    }
    /// <summary>
    /// 消息基类
    /// </summary>
    public class MessageBaseModel<T> : AMQPConfigModel
    {
        /// <summary>
        /// 每个消息的唯一标识
        /// </summary>
        public string MQGuid { get; set; }

        /// <summary>
        /// 消息发送时间
        /// </summary>
        public DateTime SendTime { get; set; } = DateTime.Now;

        /// <summary>
        /// 延时消息等待时间
        /// </summary>
        public TimeSpan? DeleyTime { get; set; }

        /// <summary>
        /// 具体的消息数据
        /// </summary>
        public T Data { get; set; }

        /// <summary>
        /// 发布消息的服务（应用）的名称
        /// </summary>
        public string PublishAppName { get; set; }
    }
    /// <summary>
    /// Routing settings shared by every message and by QueueMessageCountModel. PrefetchCount starts
    /// at 1.
    /// </summary>
    public class AMQPConfigModel
    {
        /// <summary>
        /// 路由
        /// </summary>
        public string RoutingKey { get; set; }

        /// <summary>
        /// 交换机类型
        /// </summary>
        public RALVAVEXExchangeType ExchangeType { get; set; }

        /// <summary>
        /// 队列名称
        /// </summary>
        public string QueueName { get; set; }

        /// <summary>
        /// 交换机名称
        /// </summary>
        public string ExchangeName { get; set; }

        /// <summary>
        /// 每次消费预取消息的数目
        /// </summary>
        public int PrefetchCount { get; set; } = 1;
    }

    /// <summary>
    /// 堆积消息数量临时对象
    /// </summary>
    public class QueueMessageCountModel : AMQPConfigModel
    {
        /// <summary>
        /// 消息堆积数
        /// </summary>
        public int MessageCount { get; set; }
        /// <summary>
        /// 消费者数
        /// </summary>
        public int ConsumerCount { get; set; }
    }
}
