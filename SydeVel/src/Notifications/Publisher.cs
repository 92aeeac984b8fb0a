/*
 * Publisher that keeps listeners in a private multicast delegate and calls each registered
 * OnNotification in registration order, passing itself, when NotifyListeners runs.
 */
namespace SydeVel.Notifications
{
    public class Publisher : IEventPublisher
    {
        #region IPublisher Members

        private event Publisher_eventHandler m_event;

        private delegate void Publisher_eventHandler(IEventPublisher publisher);

        public void RegisterListener(IEventListener listener)
        {
            // Registering the same listener twice adds two entries, so it is notified twice, and
            // one unregister call removes only one of them.
            this.m_event += new Publisher_eventHandler(listener.OnNotification);
        }

        public void UnregisterListener(IEventListener listener)
        {
            this.m_event -= new Publisher_eventHandler(listener.OnNotification);
        }

        public void NotifyListeners()
        {
            // The event stays null until a listener registers or after all are removed, so this
            // check skips the call when there are none.
            if (this.m_event != null)
            {
                this.m_event(this);
            }
        }

        #endregion
    }
}
