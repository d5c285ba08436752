/*
 * Expands a packed schedule value into a flag for each delivery day.
 */
using DalraRo.Dostawy.Enums;
using System;
using System.Collections.Generic;

namespace DalraRo.Dostawy.Abstracts
{
    public interface IDeliveryScheluderProvider { Dictionary<DeliveryDayEnum, Boolean> GetScheduler(int deliverySchedulerValue); }
}
