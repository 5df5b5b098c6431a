// Stand-in for Enterprise Library's Validation Application Block, which no registry serves:
// validation results as a list of messages, valid while empty.
using System.Collections.Generic;

namespace Microsoft.Practices.EnterpriseLibrary.Validation
{
    public class ValidationResults : List<string>
    {
        public bool IsValid
        {
            get { return Count == 0; }
        }
    }
}
