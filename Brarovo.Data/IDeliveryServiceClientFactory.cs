/*
 * Groups six delivery service clients behind one interface, each exposed as a get-only property,
 * so callers reach every service through a single factory instance.
 */
using JetBrains.Annotations;

namespace Brarovo.Data {
    public interface IDeliveryServiceClientFactory {
        ICustomerOrdersHistoryService CustomerOrdersHistoryService { get; }
        IDeliveryCourierLocationService DeliveryCourierLocationService { get; }
        IDeliveryOrdersDraftService DeliveryOrdersDraftService { get; }
        IDeliveryOrdersLoadingService DeliveryOrdersLoadingService { get; }
        IDeliveryOrdersService DeliveryOrdersService { get; }
        IDeliveryStopListService DeliveryStopListService { get; }
    }
}
