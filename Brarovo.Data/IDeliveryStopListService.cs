/*
 * Declares one operation that clears all stop lists, offered three ways: as a returned call
 * object, through error and result callbacks, or as a task.
 */
using System.Threading.Tasks;

using JetBrains.Annotations;

namespace Brarovo.Data {
    public interface IDeliveryStopListService {
        IServiceMethodCall<object> ClearAllStopLists();

        void ClearAllStopLists(AsyncErrorHandler errorHandler, System.Action resultHandler);

        Task<object> ClearAllStopLists([CanBeNull] object asyncState);
    }
}
