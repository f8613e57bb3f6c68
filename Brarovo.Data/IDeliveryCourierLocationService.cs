/*
 * Declares a public service interface with no members, so any class can implement it.
 */
namespace Brarovo.Data {
    public interface IDeliveryCourierLocationService {
    }
}
