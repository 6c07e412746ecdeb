/*
 * Flat copy of an egg grader's identity and machine layout: code, name, machine number,
 * accumulator flag, and track and lane counts. Instances are built only through the From factory.
 */
using Shared.Common.Entities;

namespace Shared.Common.Dtos;

public class EggGraderDto
{
    public required Guid Id { get; init; }
    public required string Code { get; init; }
    public required string Name { get; init; }
    public required ulong MachineNumber { get; init; }
    public required bool HasAccumulator { get; init; }
    public required int NumTracks { get; init; }
    public required int NumLanes { get; init; }

    /// <summary>
    /// Copies each field one to one. The entity's Id must already be set, because reading Value on
    /// it fails when it is missing.
    /// </summary>
    public static EggGraderDto From(EggGrader entity)
    {
        return new EggGraderDto
        {
            Id = entity.Id!.Value,
            Code = entity.Code,
            Name = entity.Name,
            MachineNumber = entity.MachineNumber,
            HasAccumulator = entity.HasAccumulator,
            NumTracks = entity.NumTracks,
            NumLanes = entity.NumLanes,
        };
    }
}
