using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Interfaces;
using Shared.Common.Models;

namespace Shared.Common.Util;

public static partial class DocumentUtil
{
    /// <summary>
    /// Creates and saves a new handling unit (pallet) for a document being packed on a terminal (011 DocumentEdit).
    /// It is numbered by the default scheme (LPN): the document's series, today's date and the next number of that
    /// series at the document's location, as the production run numbers its pallets.
    /// </summary>
    public static async Task<OperationResult<HandlingUnit>> TryCreateHandlingUnitAsync(
        DocumentModel document,
        Company? company,
        Guid handlingUnitTypeId,
        ISequenceCounterService sequenceCounterService,
        IHandlingUnitService handlingUnitService)
    {
        var series = document.Series;
        if (series == null)
        {
            return OperationResult<HandlingUnit>.Fail("Documento sem série: não é possível criar o volume");
        }

        var location = document.DestinationLocation ?? document.OriginLocation;
        if (location == null)
        {
            return OperationResult<HandlingUnit>.Fail("Documento sem local: não é possível criar o volume");
        }

        var date = DateTime.Today;
        var number = await sequenceCounterService.AllocateNextLpnNumberAsync(series, location, date);

        var handlingUnit = new HandlingUnit
        {
            HandlingUnitIdentifier = $"{series.Code}{date:yyMMdd}{number:D4}",
            HandlingUnitIdentifierScheme = HandlingUnitIdentifierScheme.Lpn,
            HandlingUnitTypeId = handlingUnitTypeId,
            SeriesId = series.Id,
            SeriesCode = series.Code,
        };

        handlingUnit.Id = await handlingUnitService.SaveAsync(handlingUnit);

        return OperationResult<HandlingUnit>.Success(handlingUnit);
    }
}
