/*
 * Contract for looking up which notification types a given notification event produces.
 */
using System.Collections.Generic;
using Encore.DataContainers;

namespace Encore.DAL.Interface
{
    public interface INotificationDataAccess
    {
        IEnumerable<NotificationType> GetNotificationTypesByEvent(NotificationEvent notificationEvent);
    }
}
