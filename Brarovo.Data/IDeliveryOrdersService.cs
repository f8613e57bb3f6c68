/*
 * Declares a public service interface that has no members for implementers to supply.
 */
namespace Brarovo.Data {
    public interface IDeliveryOrdersService {
    }
}
