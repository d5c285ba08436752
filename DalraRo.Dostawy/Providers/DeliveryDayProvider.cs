/*
 * Raises the base constant to the given index and casts the result to DeliveryDayEnum. Index 0
 * gives 1 (Monday) and index 3 gives 8 (Thursday).
 */
using DalraRo.Dostawy.Abstracts;
using DalraRo.Dostawy.Providers;
using DalraRo.Dostawy.Consts;
using System;
using DalraRo.Dostawy.Enums;

namespace DalraRo.Dostawy.Providers
{
	public class DeliveryDayProvider : IDeliveryDayProvider
	{
		public DeliveryDayEnum GetDeliveryDay(int power)
			=> (DeliveryDayEnum)Math.Pow(DeliveryDayConsts.EachDeliveryDayAsPowerOfThatValue, power);
	}
}
