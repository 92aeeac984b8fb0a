/*
 * Listener whose notification handler ignores every call from a publisher.
 */
namespace SydeVel.Notifications
{
    public class Listener : IEventListener
    {
        #region IListener Members

        public void OnNotification(IEventPublisher publisher)
        {
        }

        #endregion
    }
}
