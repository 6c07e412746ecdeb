/*
 * Keeps a terminal's per-screen state as a JSON string and converts it to and from a typed object
 * through GetState and SetState.
 */
using System.Text.Json;

namespace Shared.Common.Entities;

public class TerminalState : BaseDbEntity
{
    public Guid? TerminalId { get; set; }
    public Guid? TerminalScreenId { get; set; }

    public Terminal Terminal { get; set; }
    public TerminalScreen TerminalScreen { get; set; }

    public string State { get; set; } = string.Empty;

    /// <summary>
    /// Falls back to a new T for blank text, for a JSON null literal, or for any deserialization
    /// exception, so callers never receive null.
    /// </summary>
    public T GetState<T>()
        where T : class, new()
    {
        if (string.IsNullOrWhiteSpace(State))
        {
            return new();
        }

        try
        {
            var data = JsonSerializer.Deserialize<T>(State);
            if (data == null)
            {
                data = new();
            }

            return data;
        }
        catch { }

        return new();
    }

    public void SetState<T>(T typedState)
    {
        State = JsonSerializer.Serialize(typedState);
    }
}
