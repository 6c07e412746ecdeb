/*
 * Declares one asynchronous call that takes a JalmeRelPackagingPrintSettingsUpdateRequest of BOM,
 * location and terminal patches and returns the matching update result.
 */
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;

namespace Shared.Common.Interfaces;

/// <summary>
/// JalmeRel packaging print settings.
/// </summary>
public interface IJalmeRelService
{
    Task<JalmeRelPackagingPrintSettingsUpdateResult> UpdatePackagingPrintSettingsAsync(JalmeRelPackagingPrintSettingsUpdateRequest request);
}
