/*
 * Drops the date, seconds and smaller units of a DateTime and keeps hour and minute as a TimeSpan.
 */
using System;

namespace DalraRo.Dostawy.Extensions
{
	public static class DateTimeExtensions
	{
        public static TimeSpan ToTime(this DateTime value)
            => new TimeSpan(value.Hour, value.Minute, 0);
    }
}
