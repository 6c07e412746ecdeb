/*
 * Holds the current login in four properties: StartSession sets all of them together and
 * EndSession resets them to null and false. IsLoggedIn looks only at UserId, so a session with no
 * terminal still counts as logged in.
 */
using Shared.Client.Enums;

namespace Shared.Client.Managers;

/// <summary>
/// Who is logged in, on which terminal and in which mode.
/// </summary>
public class SessionManager
{
    public Guid? UserId { get; private set; }

    public Guid? TerminalId { get; private set; }

    public ApplicationMode? ApplicationMode { get; private set; }

    public bool IsTerminalSession { get; private set; }

    public void StartSession(Guid userId, Guid? terminalId, ApplicationMode applicationMode, bool isTerminalSession)
    {
        UserId = userId;
        TerminalId = terminalId;
        ApplicationMode = applicationMode;
        IsTerminalSession = isTerminalSession;
    }

    public void EndSession()
    {
        UserId = null;
        TerminalId = null;
        ApplicationMode = null;
        IsTerminalSession = false;
    }

    public bool IsLoggedIn() => UserId.HasValue;
}
