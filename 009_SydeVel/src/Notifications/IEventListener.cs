/*
 * The listener side of a publisher/listener pair, where the publisher passes itself on
 * notification.
 */
namespace SydeVel.Notifications
{
    public interface IEventListener
    {
        void OnNotification(IEventPublisher publisher);
    }
}
