/*
 * Lists the three outcomes a consumer can report for a message.
 */
namespace RALVAVEX.AMQP.Models;

public enum ConsumeAction
{
    ACCEPT,
    RETRY,
    REJECT
}
