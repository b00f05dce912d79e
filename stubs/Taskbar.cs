// Stand-in for Microsoft.WindowsAPICodePack.Taskbar (the Windows 7 taskbar progress), which is not served here.
// Off Windows there is no such taskbar: IsPlatformSupported is false and the rest does nothing.
namespace Microsoft.WindowsAPICodePack.Taskbar
{
    public enum TaskbarProgressBarState { NoProgress = 0, Indeterminate = 1, Normal = 2, Error = 4, Paused = 8 }

    public class TaskbarManager
    {
        public static bool IsPlatformSupported { get { return false; } }
        public static TaskbarManager Instance { get; } = new TaskbarManager();

        public void SetProgressState(TaskbarProgressBarState state) { }
        public void SetProgressValue(int currentValue, int maximumValue) { }
    }
}
