/*
 * Converts the weekday of a DateTime into the matching DeliveryDayEnum value.
 */
using DalraRo.Dostawy.Enums;
using System;

namespace DalraRo.Dostawy.Providers
{
	public class DeliveryDayMapper : IDeliveryDayMapper
	{
		public DeliveryDayEnum GetDay(DateTime date)
		{
			switch (date.DayOfWeek)
			{
				case DayOfWeek.Monday:
					return DeliveryDayEnum.Monday;
				case DayOfWeek.Tuesday:
					return DeliveryDayEnum.Tuesday;
				case DayOfWeek.Wednesday:
					return DeliveryDayEnum.Wednesday;
				case DayOfWeek.Thursday:
					return DeliveryDayEnum.Thursday;
				case DayOfWeek.Friday:
					return DeliveryDayEnum.Friday;
				case DayOfWeek.Saturday:
					return DeliveryDayEnum.Saturday;
				// Sunday has no enum member and lands here, mapping to Monday. Delivery.IsOutdated
				// returns before calling this on a Sunday.
				default:
					return DeliveryDayEnum.Monday;
			}
		}
	}
}
