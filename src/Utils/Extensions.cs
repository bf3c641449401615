using System;
using System.Net.Mail;

namespace Jaltazo.Utils;

public static class FunctionalExtensions
{
    /// <summary>
    /// Hands the value to action and returns it unchanged, so a chain can carry on.
    /// </summary>
    public static T Tee<T>(this T value, Action<T> action)
    {
        action(value);
        return value;
    }
}

public static class DateTimeExtensions
{
    /// <summary>
    /// The Tuesday of the Monday-to-Sunday week that holds the date, without a time of day.
    /// </summary>
    public static DateTime GetTuesdayOfWeek(this DateTime date) =>
        date.Date.AddDays(1 - ((int)date.DayOfWeek + 6) % 7);
}

public static class MailAddressExtensions
{
    /// <summary>
    /// MailAddress.TryCreate, which .NET Framework lacks.
    /// </summary>
    extension(MailAddress)
    {
        public static bool TryCreate(string address, out MailAddress? result)
        {
            try
            {
                result = new MailAddress(address);
                return true;
            }
            catch (FormatException)
            {
                result = null;
                return false;
            }
        }
    }
}
