/*
 * Base for data objects: new ones start with IsNew true and IsDirty false.
 */
namespace Encore.DataContainers
{
    public abstract class BaseDataContainer
    {
        protected BaseDataContainer()
        {
            IsNew = true;
        }

        public bool IsNew { get; set; }

        public bool IsDirty { get; set; }
    }
}
