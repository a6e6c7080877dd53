// Stand-in for WindowsAPICodePack's TaskbarManager (not served): the progress shown on the program's taskbar button.
namespace Microsoft.WindowsAPICodePack.Taskbar
{
    public class TaskbarManager
    {
        private int value, maximum;

        private TaskbarManager() { }

        public static TaskbarManager Instance { get; } = new TaskbarManager();

        /// <summary>There is no taskbar button here: the progress is kept and shown nowhere.</summary>
        public void SetProgressValue(int currentValue, int maximumValue)
        {
            value = currentValue;
            maximum = maximumValue;
        }
    }
}
