/*
 * Registers a local notification data access under "NotificationDataAccess", then prints the
 * converted name of each notification type produced for the event named in the first argument.
 */
#:project ../src/Encore.BL.Infrastructure.csproj
using System;
using System.Collections.Generic;
using Encore.BL.Infrastructure;
using Encore.DAL.Interface;
using Encore.DataContainers;
using Encore.DI;

DIContext.Register("NotificationDataAccess", new NotificationDataAccess());

// Enum.Parse also accepts a comma-separated list such as "Created, Updated", giving 3; with no
// argument, args[0] throws IndexOutOfRangeException.
var events = (NotificationEvent)Enum.Parse(typeof(NotificationEvent), args[0]);
var converter = new LocalizedEnumConverter(typeof(NotificationType));
foreach (var notificationType in NotificationTypesCache.Instance.GetNotificationTypesGeneratedByEvent(events))
{
    Console.WriteLine(converter.ConvertToString(notificationType));
}

class NotificationDataAccess : INotificationDataAccess
{
    /// <summary>
    /// This compares whole values, not bits: Created gives Email, Deleted gives Sms, and Updated or
    /// Created|Updated gives both.
    /// </summary>
    public IEnumerable<NotificationType> GetNotificationTypesByEvent(NotificationEvent notificationEvent)
    {
        if (notificationEvent != NotificationEvent.Deleted) yield return NotificationType.Email;
        if (notificationEvent != NotificationEvent.Created) yield return NotificationType.Sms;
    }
}
