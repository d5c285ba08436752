/*
 * The base whose powers give the DeliveryDayEnum values: 2^0 is Monday and 2^5 is Saturday.
 */
namespace DalraRo.Dostawy.Consts
{
    public static class DeliveryDayConsts
    {
        public const int EachDeliveryDayAsPowerOfThatValue = 2;
    }
}
