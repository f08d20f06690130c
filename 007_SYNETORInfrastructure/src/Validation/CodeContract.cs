/*
 * Internal enums that name a check's kind, precondition or postcondition, and the kind of
 * constraint a failed check reports.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace SYNETOR.Infrastructure.Validation
{
    /// <exclude />
    enum ValidatorType
    {
        Precondition,
        Postcondition
    }

    /// <exclude />
    enum ConstraintViolation
    {
        OutOfRange,
        Null,
        NotNull,
        Empty,
        NotEmpty,
        NotType
    }
}
