/*
 * Declares a public service interface with no members, so implementing it requires nothing.
 */
namespace Brarovo.Data {
    public interface IDeliveryOrdersLoadingService {
    }
}
