/*
 * Enumerates four surround kinds; None is zero, the enum's default value.
 */
using System.Windows.Forms;

namespace Jaltazo.UI
{
    enum SurroundType
    {
        None = 0,
        Feed = 1,
        Delivery = 2,
        Costs = 3
    };
}
