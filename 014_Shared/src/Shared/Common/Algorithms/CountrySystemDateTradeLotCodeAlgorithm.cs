using System.Globalization;
using Shared.Common.Interfaces;
using Shared.Common.Util;
using Shared.Common.Validators;
using Shared.Common.ValueObjects;

namespace Shared.Common.Algorithms;

/// <summary>
/// A trade lot code of the form "PT-1-260701-A": the country and the production system of the egg
/// producer code ("1PT1234": system 1, country PT), the production date (yyMMdd) and a check
/// character (LuhnUtil Mod-36 over the whole producer code and the date).
/// </summary>
public class CountrySystemDateTradeLotCodeAlgorithm : ITradeLotCodeAlgorithm
{
    public string Key => "country-system-date-check";
    public string Name => "País-Sistema-Data-Controlo";

    public Task<string> GenerateAsync(TradeLotContext context)
    {
        var producerCode = context.EggProducerCode.RemoveWhitespace('-').ToUpperInvariant();
        if (!EggProducerCodeValidator.Validate(producerCode))
        {
            throw new InvalidOperationException($"Código de produtor inválido para o lote comercial: {context.EggProducerCode}");
        }

        var date = context.ProductionDate.ToString("yyMMdd", CultureInfo.InvariantCulture);
        var check = LuhnUtil.ComputeCheckValue(producerCode + date, 36);
        var checkChar = (char)(check < 10 ? '0' + check : 'A' + check - 10);
        return Task.FromResult($"{producerCode[1..3]}-{producerCode[0]}-{date}-{checkChar}");
    }
}
