/*
 * Two states a timer can report: idle or rebooting.
 */
namespace SatelliteMessenger
{
    enum TIMER_STATE
    {
        Idle,
        Rebooting
    }
}
