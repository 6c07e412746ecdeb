// Stands in for the client of the EU VIES VAT-number service (VIESService.TryCheckVatAsync): asks the
// public VIES REST endpoint for a VAT number and returns the registered name and address, or null when the
// service can't be reached in time. An invalid number comes back with Name "---", as VIES answers it.
using System.Net.Http.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;

namespace Backoffice.Services;

public class VIESService
{
    private static readonly HttpClient HttpClient = new();

    public async Task<VIESResponse?> TryCheckVatAsync(string countryCode, string vatNumber, int timeoutSeconds = 10)
    {
        try
        {
            using var cts = new CancellationTokenSource(TimeSpan.FromSeconds(timeoutSeconds));
            var url = $"https://ec.europa.eu/taxation_customs/vies/rest-api/ms/{Uri.EscapeDataString(countryCode)}/vat/{Uri.EscapeDataString(vatNumber ?? string.Empty)}";
            var answer = await HttpClient.GetFromJsonAsync<ViesAnswer>(url, cts.Token);
            if (answer is null)
                return null;

            if (!answer.IsValid)
                return new VIESResponse { VatNumber = vatNumber, Name = "---" };

            // VIES gives the address as lines; the last one holds the postal code and the city.
            var lines = (answer.Address ?? string.Empty)
                .Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
            string? postalCode = null;
            string? city = null;
            var streetLines = lines;
            if (lines.Length > 1)
            {
                var match = Regex.Match(lines[^1], @"^(?<code>[0-9][0-9A-Z\- ]*[0-9])\s+(?<city>.+)$");
                if (match.Success)
                {
                    postalCode = match.Groups["code"].Value;
                    city = match.Groups["city"].Value;
                    streetLines = lines[..^1];
                }
            }

            return new VIESResponse
            {
                VatNumber = answer.VatNumber ?? vatNumber,
                Name = answer.Name,
                Address = string.Join(" ", streetLines),
                PostalCode = postalCode,
                City = city
            };
        }
        catch
        {
            return null;
        }
    }

    private sealed class ViesAnswer
    {
        [JsonPropertyName("isValid")] public bool IsValid { get; set; }
        [JsonPropertyName("vatNumber")] public string? VatNumber { get; set; }
        [JsonPropertyName("name")] public string? Name { get; set; }
        [JsonPropertyName("address")] public string? Address { get; set; }
    }
}

/// <summary>What VIES holds for a VAT number.</summary>
public class VIESResponse
{
    public string? VatNumber { get; set; }
    public string? Name { get; set; }
    public string? Address { get; set; }
    public string? City { get; set; }
    public string? PostalCode { get; set; }
}
