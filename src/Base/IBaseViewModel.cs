/*
 * Snapshot, restore and change-check contract that ApiResponse requires of its view model type.
 */
namespace ApiTools.Base
{
    public interface IBaseViewModel
    {
        void SaveState();

        void RestoreState();

        bool IsDirty();
    }
}
