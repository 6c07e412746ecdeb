/*
 * Empty abstract root type whose protected constructor allows creation only through subclasses.
 */
using System.ComponentModel.DataAnnotations;

namespace Shared.Common.Entities;

public abstract class BaseEntity
{
    protected BaseEntity() { }
}
