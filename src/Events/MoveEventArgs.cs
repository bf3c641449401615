/*
 * Carries one integer index as a read-only event payload, set at construction.
 */
namespace Jaltazo.UI.Events;

public class MoveEventArgs
{
    public int Index { get; }

    public MoveEventArgs(int index)
    {
        Index = index;
    }
}
