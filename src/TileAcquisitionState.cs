/*
 * Lifecycle states that the service reports and the callback receives.
 */
namespace RENDARIO.Applications.Tiling.Interfaces
{
    public enum TileAcquisitionState
    {
        Stopped,
        Running,
        Paused,
        Completed
    }
}
