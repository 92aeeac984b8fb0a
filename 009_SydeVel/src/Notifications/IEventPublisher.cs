/*
 * The publisher side of the pair, with registration calls and a NotifyListeners trigger.
 */
namespace SydeVel.Notifications
{
    public interface IEventPublisher
    {
        void RegisterListener(IEventListener listener);

        void UnregisterListener(IEventListener listener);
        
        void NotifyListeners();
    }
}
