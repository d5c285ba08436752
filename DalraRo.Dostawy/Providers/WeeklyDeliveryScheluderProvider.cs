/*
 * Unpacks a deliverySchedulerValue into a dictionary keyed by DeliveryDayEnum. DecimalToBase
 * converts the value using the base from DeliveryDayConsts and the count of enum members. The
 * resulting digits are reversed. The digit at position i becomes the flag for the day that the
 * injected day provider returns for index i.
 */
using DalraRo.Dostawy.Abstracts;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using DalraRo.Dostawy.Consts;
using DalraRo.Dostawy.Enums;
using static SelroTro.Ogolne.CLOgolne;

namespace DalraRo.Dostawy.Providers
{
	public class WeeklyDeliveryScheluderProvider : IDeliveryScheluderProvider
	{
        private readonly IDeliveryDayProvider _deliveryDayProvider;

        public WeeklyDeliveryScheluderProvider(IDeliveryDayProvider deliveryDayProvider)
        {
            _deliveryDayProvider = deliveryDayProvider;
        }

        public Dictionary<DeliveryDayEnum, Boolean> GetScheduler(int deliverySchedulerValue)
        {
            var weeklyScheduler = GetWeeklyScheduler(deliverySchedulerValue);
            return ConvertToDictionary(weeklyScheduler);
        }

        /// <summary>
        /// Zczytuja sie wszystkie dni w tygodniu ktore sa sumoa wartosci dnia dostawy
        /// </summary>
        private IEnumerable<int> GetWeeklyScheduler(int valueOfCalendar)
        {
            // Six with the enum as shown: one digit per delivery day.
            int numberOfDeliveryDays = Enum.GetValues(typeof(DeliveryDayEnum)).Length;

            // After Reverse, the digit at position i is the one paired with day index i in
            // ConvertToDictionary.
            return DecimalToBase(valueOfCalendar, DeliveryDayConsts.EachDeliveryDayAsPowerOfThatValue, numberOfDeliveryDays).Reverse();
        }

        private Dictionary<DeliveryDayEnum, Boolean> ConvertToDictionary(IEnumerable<int> weeklyScheduler)
        {
            var dictionary = new Dictionary<DeliveryDayEnum, Boolean>();

            int i = 0;

            foreach (var item in weeklyScheduler)
            {
                // Position 0 gets Monday through the provider, position 1 Tuesday, and so on.
                // Convert.ToBoolean makes any non-zero digit true.
                dictionary.Add(GetDeliveryDay(i), Convert.ToBoolean(item));
                i++;
            }

            return dictionary;
        }

        private DeliveryDayEnum GetDeliveryDay(int day)
            => _deliveryDayProvider.GetDeliveryDay(day);
    }
}
