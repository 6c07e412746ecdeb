namespace QR;

/// <summary>
/// A serialized payload (compressed, base64) cut into parts small enough for one QR symbol each.
/// </summary>
public class QRCodePayload
{
    /// <summary>
    /// Characters of data per QR symbol: well inside what a QR code at medium error correction holds, so
    /// printed codes stay readable by handheld scanners.
    /// </summary>
    public const int DefaultPartSize = 800;

    private readonly int _partSize;

    public QRCodePayload(string data, int partSize = DefaultPartSize)
    {
        if (partSize <= 0)
            throw new ArgumentOutOfRangeException(nameof(partSize));

        Data = data;
        _partSize = partSize;
    }

    public string Data { get; }

    public IEnumerable<QRCodePart> GetParts()
    {
        var count = Math.Max(1, (Data.Length + _partSize - 1) / _partSize);
        for (var i = 0; i < count; i++)
        {
            var start = i * _partSize;
            var chunk = start < Data.Length ? Data.Substring(start, Math.Min(_partSize, Data.Length - start)) : string.Empty;
            yield return new QRCodePart
            {
                Index = i + 1,
                Count = count,
                Content = $"{i + 1}/{count}:{chunk}",
            };
        }
    }
}
