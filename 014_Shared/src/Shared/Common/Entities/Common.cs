/*
 * Defines report file and vehicle records and a hub contract for listing, finding, adding,
 * deleting and bulk-saving them. The PolyType attributes generate type shapes for both entities,
 * their lists, the bulk-save result and the hub interface, and SourceGenerationContext gathers
 * these shapes in one place.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using System.Threading.Tasks;

namespace Shared.Common.Entities
{
    [PolyType.GenerateShape]
    public partial class ReportFile
    {
        public string? Id { get; set; }
        public string? TypeId { get; set; }
        public DateTime UpdatedAt { get; set; }
        public string? FilePath { get; set; }
        public string? Markdown { get; set; }
        /// <summary>
        /// Null parts become empty in the interpolation, so TypeId "t1" with a null FilePath gives
        /// "t1: ".
        /// </summary>
        public override string? ToString() => $"{TypeId}: {FilePath}";
    }

    [PolyType.GenerateShape]
    public partial class Vehicle
    {
        public string? Id { get; set; }
        public string Name { get; set; } = string.Empty;
        public string Vin { get; set; } = string.Empty;
        public string? AccountId { get; set; }
        /// <summary>
        /// The Never condition keeps this property in JSON output even when it is null, overriding
        /// any serializer-wide setting that drops null values.
        /// </summary>
        [JsonIgnore(Condition = System.Text.Json.Serialization.JsonIgnoreCondition.Never)]
        public Entities.MarkdownContent? Markdown { get; set; }
        public string? CertificationLevel { get; set; }
        [JsonIgnore(Condition = System.Text.Json.Serialization.JsonIgnoreCondition.Never)]
        public bool? Certified { get; set; }
        public override string ToString() => Name;
    }
}

namespace Shared.Common.Interfaces
{
    [PolyType.GenerateShapeFor<Entities.ReportFile>]
    [PolyType.GenerateShapeFor<Entities.Vehicle>]
    [PolyType.GenerateShapeFor<List<Entities.ReportFile>>]
    [PolyType.GenerateShapeFor<List<Entities.Vehicle>>]
    [PolyType.GenerateShapeFor<IApiHub>]
    [PolyType.GenerateShapeFor<SaveManyResult>]
    public partial class SourceGenerationContext
    { }

    [PolyType.GenerateShape]
    public partial class SaveManyResult
    {
        /// <summary>
        /// These are the counts returned by Vehicle_SaveManyAsync, and both start at zero.
        /// </summary>
        public int Updated { get; set; } = 0;
        public int Inserted { get; set; } = 0;
    }

    /// <summary>
    /// PublicInstance adds the interface's public instance methods to its generated shape, not just
    /// its properties.
    /// </summary>
    [PolyType.TypeShape(IncludeMethods = PolyType.MethodShapeFlags.PublicInstance)]
    public interface IApiHub
    {
        /// <summary>
        /// The nullable list lets a null result be told apart from an empty list.
        /// </summary>
        Task<List<Entities.ReportFile>?> ReportFile_GetAllAsync(bool includeContent = false);
        Task<List<Entities.ReportFile>?> ReportFile_GetByTypeIdAsync(string typeId, bool includeContent = false);
        Task<List<Entities.ReportFile>?> ReportFile_GetUpdatedSinceAsync(DateTime dateTime, bool includeContent = false);
        Task<Entities.ReportFile?> ReportFile_FindByIdAsync(string id, bool includeContent = false);
        Task<Entities.ReportFile?> ReportFile_AddAsync(Entities.ReportFile reportFile);
        
        Task<bool> Vehicle_DeleteAsync(Entities.Vehicle vehicle);
        Task<SaveManyResult> Vehicle_SaveManyAsync(List<Entities.Vehicle> vehicles);
    }
}
