/*
 * Maps each exchange kind to the exchange type string held in its Description attribute.
 */
using System.ComponentModel;

namespace RALVAVEX.AMQP.Models;

public enum RALVAVEXExchangeType
{
    [Description("direct")] Direct,
    [Description("fanout")] Fanout,
    [Description("topic")] Topic,
    [Description("x-delayed-message")] Delay //延迟队列使用的模式
}
