// Stand-in for the maker's shared Interfaces package, which no registry serves.
namespace Interfaces
{
    /// <summary>
    /// Direction in which the page and the windows lay out their text.
    /// </summary>
    public enum TextFlowDirection
    {
        LeftToRight,
        RightToLeft
    }

    /// <summary>
    /// The window operations that the web API hands to the desktop program.
    /// </summary>
    public interface IUserInterface
    {
        void IncreaseSize();

        void DecreaseSize();

        void FullScreen();

        void RestoreDown();

        void ShutDown();

        void SetTextFlowDirection(TextFlowDirection textFlow);

        void RedrawOverlay();
    }
}
