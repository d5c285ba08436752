/*
 * Maps a calendar date to the DeliveryDayEnum value of its weekday.
 */
using DalraRo.Dostawy.Enums;
using System;

namespace DalraRo.Dostawy.Providers
{
	public interface IDeliveryDayMapper { DeliveryDayEnum GetDay(DateTime date); }
}
