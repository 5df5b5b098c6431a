/*
 * xUnit tests for the notification type cache, the validator-backed business object and the
 * localized enum converter. The cache test class registers itself in the static DIContext under
 * "NotificationDataAccess" on construction, which xUnit repeats for each test, and implements the
 * lookup it registers.
 */
using System;
using System.Collections.Generic;
using Encore.DAL.Interface;
using Encore.DataContainers;
using Encore.DI;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Xunit;

namespace Encore.BL.Infrastructure.Tests
{
    public class NotificationTypesCacheTests : INotificationDataAccess
    {
        public NotificationTypesCacheTests()
        {
            DIContext.Register("NotificationDataAccess", this);
        }

        /// <summary>
        /// Email comes for every event, and Sms for every event except exactly Created, so
        /// Created|Updated (3) yields both.
        /// </summary>
        public IEnumerable<NotificationType> GetNotificationTypesByEvent(NotificationEvent notificationEvent)
        {
            yield return NotificationType.Email;
            if (notificationEvent != NotificationEvent.Created) yield return NotificationType.Sms;
        }

        [Fact]
        public void EventsGiveEachOfTheirTypesOnce()
        {
            // Expects exactly Email then Sms, each once, for the combined value.
            var types = NotificationTypesCache.Instance.GetNotificationTypesGeneratedByEvent(NotificationEvent.Created | NotificationEvent.Updated);

            Assert.Equal(new[] { NotificationType.Email, NotificationType.Sms }, types);
        }

        [Fact]
        public void NullDataAccessIsRefused()
        {
            // Expects a null data access to be rejected with ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => new NotificationTypesCache(null));
        }
    }

    public class BusinessLogicObjectTests
    {
        public class Person : BaseDataContainer
        {
            public string Name;
        }

        public class PersonValidator : IValidator<Person>
        {
            /// <summary>
            /// Reports one message when Name is null or empty; otherwise the result set is empty
            /// and therefore valid.
            /// </summary>
            public override ValidationResults Validate(Person obj)
            {
                var results = new ValidationResults();
                if (string.IsNullOrEmpty(obj.Name)) results.Add("Name is required.");
                return results;
            }
        }

        public class PersonObject : BusinessLogicObject<Person>
        {
            public PersonObject(IValidator<Person> validator) : base(validator) { }
        }

        [Fact]
        public void ValidatorDecidesValidityAndDirtyDataSavability()
        {
            // A fresh Person is new and nameless, so it is expected to be invalid and not savable.
            var person = new PersonObject(new PersonValidator());

            Assert.True(person.IsNew);
            Assert.False(person.IsValid);
            Assert.Contains("Name is required.", person.ValidationResults);
            Assert.False(person.IsSavable);

            // With a name it becomes valid, and with IsDirty also set, IsSavable is expected to be
            // true.
            person.Data.Name = "Ann";
            person.Data.IsDirty = true;

            Assert.True(person.IsValid);
            Assert.True(person.IsSavable);
            // A null validator is expected to count as valid.
            Assert.True(new PersonObject(null).IsValid);
        }
    }

    public class LocalizedEnumConverterTests
    {
        [Fact]
        public void ValuesConvertToTheirResourceTextOrNameAndBack()
        {
            var converter = new LocalizedEnumConverter(typeof(NotificationType));

            // Expects "E-mail" for Email and back again, while Deleted comes out as its own name.
            Assert.Equal("E-mail", converter.ConvertToString(NotificationType.Email));
            Assert.Equal(NotificationType.Email, converter.ConvertFromString("E-mail"));
            Assert.Equal("Deleted", new LocalizedEnumConverter(typeof(NotificationEvent)).ConvertToString(NotificationEvent.Deleted));
        }
    }
}
