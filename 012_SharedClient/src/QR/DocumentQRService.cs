using System.IO.Compression;
using System.Text.Json;
using System.Text.Json.Serialization;
using QR;
using Shared.Common.Entities;

namespace Shared.QR;

/// <summary>
/// Serializes documents (a document with its related ones) for printing as QR codes on the document, so
/// another site can read them without a connection: JSON, GZip-compressed, base64, cut into QR parts.
/// </summary>
public class DocumentQRService
{
    private static readonly JsonSerializerOptions SerializerOptions = new()
    {
        ReferenceHandler = ReferenceHandler.IgnoreCycles,
        DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
    };

    public QRCodePayload SerializeDocuments(List<Document> documents)
    {
        var json = JsonSerializer.SerializeToUtf8Bytes(documents, SerializerOptions);

        using var output = new MemoryStream();
        using (var gzip = new GZipStream(output, CompressionLevel.SmallestSize, leaveOpen: true))
        {
            gzip.Write(json, 0, json.Length);
        }

        return new QRCodePayload(Convert.ToBase64String(output.ToArray()));
    }
}
