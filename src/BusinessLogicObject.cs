/*
 * Wraps one data container with an optional validator so a business object can report whether it
 * is valid, dirty, new and savable. The container starts out empty and can be replaced through
 * Data.
 */
using Encore.DataContainers;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace Encore.BL.Infrastructure
{
    public abstract class BusinessLogicObject<T>
        where T : BaseDataContainer, new()
    {
        private T data;
        private IValidator<T> validator;

        protected BusinessLogicObject()
        {
            data = new T();
        }

        protected BusinessLogicObject(IValidator<T> validator)
            : this()
        {
            this.validator = validator;
        }

        public virtual void Initialize()
        {
        }

        protected ValidationResults Validate()
        {
            // With no validator, an empty result set is returned, so the object counts as valid.
            return validator != null ? validator.Validate(data) : new ValidationResults();
        }

        public T Data
        {
            get { return data; }
            set { data = value; }
        }

        public IValidator<T> Validator
        {
            get { return validator; }
            set { validator = value; }
        }

        /// <summary>
        /// Validation runs again on every read. Neither this property nor ValidationResults caches
        /// its result.
        /// </summary>
        public bool IsValid { get { return Validate().IsValid; } }

        public bool IsDirty
        {
            get
            {
                var result = false;

                // Data may have been set to null, and then the object reports not dirty.
                if (data != null) result = data.IsDirty;

                return result;
            }
        }

        public bool IsNew
        {
            get
            {
                var result = false;

                if (data != null) result = data.IsNew;

                return result;
            }
        }

        /// <summary>
        /// Both conditions must hold, so a valid but unchanged object is not savable.
        /// </summary>
        public bool IsSavable { get { return IsValid && IsDirty; } }

        public ValidationResults ValidationResults { get { return Validate(); } }
    }
}
