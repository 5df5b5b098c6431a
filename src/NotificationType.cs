/*
 * Channels a notification can be sent by: Email is 0, Sms 1.
 */
namespace Encore.DataContainers
{
    public enum NotificationType
    {
        Email,
        Sms
    }
}
