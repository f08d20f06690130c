/*
 * Base for entities; NewGuidStr yields 32 uppercase hex digits, without hyphens.
 */
using System;

namespace SYNETOR.QB.DomainModel.Entity
{
    public abstract class BaseEntity
    {
        public static string NewGuidStr()
        {
            return Guid.NewGuid().ToString("N").ToUpper();
        }
    }
}
