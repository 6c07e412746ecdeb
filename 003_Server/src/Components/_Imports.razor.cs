/*
 * Empty placeholder class whose Execute method does nothing.
 */
namespace Server.Components;

public class _Imports
{
    protected void Execute()
    {
    }
}
