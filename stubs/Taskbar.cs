// Stand-in for the Windows taskbar of the Windows API Code Pack (Microsoft.WindowsAPICodePack.Taskbar):
// this machine has no taskbar, so it only accepts and keeps what it is given.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Microsoft.WindowsAPICodePack.Taskbar
{
    public class TaskbarManager
    {
        public static TaskbarManager Instance { get; } = new TaskbarManager();
        public string ApplicationId { get; set; }
        public ThumbnailToolbarManager ThumbnailToolbars { get; } = new ThumbnailToolbarManager();
    }

    public class ThumbnailToolbarManager
    {
        public List<ThumbnailToolbarButton> Buttons { get; } = new List<ThumbnailToolbarButton>();
        /// <summary>
        /// The window handle is ignored and the buttons are only kept in this list; the real
        /// manager shows them on that window's taskbar thumbnail.
        /// </summary>
        public void AddButtons(IntPtr windowHandle, params ThumbnailToolbarButton[] buttons) { Buttons.AddRange(buttons); }
    }

    public class ThumbnailButtonClickedEventArgs : EventArgs { }

    public class ThumbnailToolbarButton
    {
        public ThumbnailToolbarButton(Icon icon, string tooltip) { Icon = icon; Tooltip = tooltip; }
        public Icon Icon { get; }
        public string Tooltip { get; }
        public event EventHandler<ThumbnailButtonClickedEventArgs> Click;

        /// <summary>What the taskbar does when the button is clicked.</summary>
        public void PerformClick() { Click?.Invoke(this, new ThumbnailButtonClickedEventArgs()); }
    }

    public class JumpList
    {
        public static JumpList CreateJumpListForIndividualWindow(string appId, IntPtr windowHandle) { return new JumpList(); }
        public List<JumpListLink> UserTasks { get; } = new List<JumpListLink>();
        public void AddUserTasks(params JumpListLink[] tasks) { UserTasks.AddRange(tasks); }
        public void ClearAllUserTasks() { UserTasks.Clear(); }
        /// <summary>
        /// Does nothing here; the real Refresh writes the user tasks to the taskbar's jump list.
        /// </summary>
        public void Refresh() { }
    }

    public class JumpListLink
    {
        public JumpListLink(string pathValue, string titleValue) { Path = pathValue; Title = titleValue; }
        public string Path { get; }
        public string Title { get; }
        public string Arguments { get; set; }
    }
}
