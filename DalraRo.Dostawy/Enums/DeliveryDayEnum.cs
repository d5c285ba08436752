namespace DalraRo.Dostawy.Enums
{
	/// <summary>
	/// Wystepuja jako potęgi wartosci wynikajacj z const EachDeliveryDayAsPowerOfThatValue 
	/// np const = 2 ( Monday , Tusday) etc
	/// </summary>
	public enum DeliveryDayEnum
	{
		/// <summary>
		/// Values rise with the weekday. Sorting and IsOutdated comparisons rely on that order.
		/// </summary>
		Monday = 1,
		Tuesday = 2,
		Wednesday = 4,
		Thursday = 8,
		Friday = 16,
		Saturday = 32
	}
}
