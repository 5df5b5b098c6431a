/*
 * Event flags with distinct bits, so Created|Updated combines to 3.
 */
using System;

namespace Encore.DataContainers
{
    [Flags]
    public enum NotificationEvent
    {
        None = 0,
        Created = 1,
        Updated = 2,
        Deleted = 4
    }
}
