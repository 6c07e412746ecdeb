/*
 * Terminal type entity with four known kinds: fixed, egg house, handheld and print server. Each
 * kind has a constant code and a matching fixed Guid id. Name and Code are stored per row and
 * default to empty strings.
 */
namespace Shared.Common.Entities;

using System;

public class TerminalType : BaseDbEntity
{
    public const string FixedCode = "fixed";
    public const string EggHouseCode = "eggHouse";
    public const string HandheldCode = "handheld";
    public const string PrintServerCode = "printServer";

    public static readonly Guid FixedId = new("310D05B5-0217-45F5-BE41-1AD235537EA1");
    public static readonly Guid EggHouseId = new("56BAD1CD-1B3E-4741-9600-1C18CA391656");
    public static readonly Guid HandheldId = new("8156F882-E953-43E5-9F34-0F960B3F32C8");
    public static readonly Guid PrintServerId = new("9AA0F7BE-B667-4340-A392-D1CA54C9A2F7");

    public string Name { get; set; } = string.Empty;
    public string Code { get; set; } = string.Empty;
}
