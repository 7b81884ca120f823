/*
 * Base class giving each derived entity a long Id, a CreatedAt time and an overridable target-type
 * name.
 */
using System;
using Moonlit.Data;
using Moonlit.Domain;

namespace Sysato.Module.Sys.GraphQL;

/// <summary>
/// 聚合根
/// </summary>
public class AggregateRoot : DomainEntity, IKeyObject<long>
{
    public long Id { get; set; }
    public DateTime CreatedAt { get; set; }

    public virtual string GetEntityTargetType()
    {
        return "";
    }
}
