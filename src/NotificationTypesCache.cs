/*
 * Loads, for every NotificationEvent except None, the notification types that the data access
 * layer returns, and answers flag-combination queries from that in-memory map. The shared instance
 * is built when the type is first used and gets its data access from the DI container, while the
 * internal constructor accepts it directly. A lookup walks each enum value present in the
 * requested flags and joins their cached lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Encore.DAL.Interface;
using Encore.DataContainers;
using Encore.DI;
using Encore.Utilities;

namespace Encore.BL.Infrastructure
{
    public class NotificationTypesCache : INotificationTypesCache
    {
        private static NotificationTypesCache _instance = new NotificationTypesCache();
        private IDictionary<NotificationEvent, IEnumerable<NotificationType>> Cache { get; set; }

        private NotificationTypesCache()
            : this((INotificationDataAccess)DIContext.GetObject("NotificationDataAccess")) { }

        internal NotificationTypesCache(INotificationDataAccess notificationDataAccess)
        {
            ArgumentValidator.CheckForNullReference(notificationDataAccess, "notificationDataAccess");
            var notificationTypesCache = new Dictionary<NotificationEvent, IEnumerable<NotificationType>>();

            // None is left out because it matches no flags during lookup, so it is never indexed.
            foreach (var notificationEvent in Enum.GetValues(typeof(NotificationEvent))
                                                .Cast<NotificationEvent>()
                                                .Where(o => o != NotificationEvent.None))
            {
                var notificationTypes = notificationDataAccess.GetNotificationTypesByEvent(notificationEvent);
                notificationTypesCache.Add(notificationEvent, notificationTypes);
            }

            Cache = notificationTypesCache;
        }

        public static NotificationTypesCache Instance { get { return _instance; } }

        public IEnumerable<NotificationType> GetNotificationTypesGeneratedByEvent(NotificationEvent notificationReasons)
        {
            // Types reached through several requested events are returned once. For example, a
            // request for A|B whose two lists overlap yields their union.
            return GetNonDistinctNotificationTypesGeneratedByEvent(notificationReasons).Distinct();
        }

        private IEnumerable<NotificationType> GetNonDistinctNotificationTypesGeneratedByEvent(NotificationEvent notificationReasons)
        {
            foreach (NotificationEvent notificationEvent in Enum.GetValues(typeof(NotificationEvent)))
            {
                // A request of zero yields nothing, and None masked with anything is zero.
                if ((notificationReasons & notificationEvent) != NotificationEvent.None)
                {
                    foreach (var notificationType in Cache[notificationEvent])
                    {
                        // Results are produced lazily, so the cache is read only as the caller
                        // enumerates them.
                        yield return notificationType;
                    }
                }
            }
        }
    }
}
