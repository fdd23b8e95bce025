/*
 * Invokes an EnabledEventHandler with the flag only when it has subscribers.
 */
namespace GardeRo.Calibrator
{
    public static class UIExtensions
    {
        public static void RaiseEvent(this EnabledEventHandler @event, bool enabled)
        {
            if (@event != null) @event.Invoke(enabled);
        }

    }
}
