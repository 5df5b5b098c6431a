/*
 * Base validator: subclasses implement Validate, and IsValid reduces its results to a single pass
 * or fail.
 */
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace Encore.BL.Infrastructure
{
    public abstract class IValidator<T>
    {
        public abstract ValidationResults Validate(T obj);

        public bool IsValid(T obj)
        {
            return Validate(obj).IsValid;
        }
    }
}
