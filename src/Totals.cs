/*
 * Adds each amount to both SubTotal and Total; Clear resets only SubTotal, so Total keeps the
 * running sum.
 */
namespace Jaltazo.UI
{
    internal struct Totals
    {
        public decimal SubTotal { get; private set; }
        public decimal Total { get; private set; }

        public void Add(decimal amount)
        {
            this.SubTotal += amount;
            this.Total += amount;
        }

        public void Clear()
        {
            this.SubTotal = decimal.Zero;
        }
    }
}
