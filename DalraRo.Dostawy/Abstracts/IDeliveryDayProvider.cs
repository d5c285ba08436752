/*
 * Turns a zero-based day index into its DeliveryDayEnum value.
 */
using DalraRo.Dostawy.Enums;

namespace DalraRo.Dostawy.Abstracts
{
    public interface IDeliveryDayProvider { DeliveryDayEnum GetDeliveryDay(int power); }
}
