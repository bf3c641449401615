/*
 * Carries a customer name as a read-only event payload, set once when constructed.
 */
using System;

namespace Jaltazo.UI.Events;

public class CustomerSearchEventArgs
{
    public string Name { get; } = String.Empty;

    public CustomerSearchEventArgs(string name)
    {
        Name = name;
    }
}
