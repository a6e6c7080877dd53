// Stand-in for the host's TaskDialog (RevitAPIUI): prints what it shows and reads the chosen button from standard input.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.UI
{
    public enum TaskDialogResult { None = 0, Ok = 1, Cancel = 2, Retry = 4, Yes = 6, No = 7, Close = 8, CommandLink1 = 1001, CommandLink2 = 1002, CommandLink3 = 1003, CommandLink4 = 1004 }

    public enum TaskDialogCommandLinkId { CommandLink1 = 1001, CommandLink2 = 1002, CommandLink3 = 1003, CommandLink4 = 1004 }

    [Flags]
    public enum TaskDialogCommonButtons { None = 0, Ok = 1, Yes = 2, No = 4, Cancel = 8, Retry = 16, Close = 32 }

    public enum TaskDialogIcon { TaskDialogIconNone, TaskDialogIconWarning, TaskDialogIconError, TaskDialogIconInformation, TaskDialogIconShield }

    public class TaskDialog
    {
        private readonly SortedDictionary<TaskDialogCommandLinkId, string> links = new SortedDictionary<TaskDialogCommandLinkId, string>();
        private bool verificationChecked, extraCheckBoxChecked;

        public TaskDialog(string title) { Title = title; }
        public string Title { get; set; }
        public bool TitleAutoPrefix { get; set; } = true;
        public string MainInstruction { get; set; }
        public string MainContent { get; set; }
        public string ExpandedContent { get; set; }
        public string FooterText { get; set; }
        public string ExtraCheckBoxText { get; set; }
        public string VerificationText { get; set; }
        public TaskDialogIcon MainIcon { get; set; }
        public TaskDialogCommonButtons CommonButtons { get; set; }

        public void AddCommandLink(TaskDialogCommandLinkId id, string mainContent) { AddCommandLink(id, mainContent, ""); }

        public void AddCommandLink(TaskDialogCommandLinkId id, string mainContent, string supportingText)
        {
            links[id] = string.IsNullOrEmpty(supportingText) ? mainContent : mainContent + " - " + supportingText;
        }

        public bool WasVerificationChecked() { return verificationChecked; }

        public bool WasExtraCheckBoxChecked() { return extraCheckBoxChecked; }

        /// <summary>
        /// Prints the dialog, then reads lines until one names a shown button ("Yes", "ok") or a link by its number.
        /// A check box is ticked by a second line "y". The end of input closes the dialog: Cancel.
        /// </summary>
        public TaskDialogResult Show()
        {
            var buttons = Enum.GetValues(typeof(TaskDialogCommonButtons)).Cast<TaskDialogCommonButtons>()
                .Where(b => b != TaskDialogCommonButtons.None && CommonButtons.HasFlag(b)).Select(b => b.ToString()).ToList();
            if (buttons.Count == 0 && links.Count == 0) buttons.Add("Close");
            Console.WriteLine("== " + Title + (MainIcon == TaskDialogIcon.TaskDialogIconNone ? "" : " [" + MainIcon.ToString().Substring(14) + "]"));
            foreach (var text in new[] { MainInstruction, MainContent, ExpandedContent, FooterText })
                if (!string.IsNullOrEmpty(text)) Console.WriteLine(text);
            foreach (var link in links) Console.WriteLine("  " + link.Key.ToString().Substring(11) + ") " + link.Value);
            if (buttons.Count > 0) Console.WriteLine("  [" + string.Join("] [", buttons) + "]");
            while (true)
            {
                Console.Write("> ");
                var answer = Console.ReadLine();
                if (answer == null) return TaskDialogResult.Cancel;
                answer = answer.Trim();
                var button = buttons.FirstOrDefault(b => string.Equals(b, answer, StringComparison.OrdinalIgnoreCase));
                TaskDialogResult result;
                if (button != null) result = (TaskDialogResult)Enum.Parse(typeof(TaskDialogResult), button);
                else if (links.ContainsKey((TaskDialogCommandLinkId)(1000 + (int.TryParse(answer, out var n) ? n : 0)))) result = (TaskDialogResult)(1000 + n);
                else continue;
                var checkBox = !string.IsNullOrEmpty(ExtraCheckBoxText) ? ExtraCheckBoxText : VerificationText;
                if (!string.IsNullOrEmpty(checkBox))
                {
                    Console.Write(checkBox + " (y/n)> ");
                    var ticked = Console.ReadLine()?.Trim().ToLower() == "y";
                    if (!string.IsNullOrEmpty(ExtraCheckBoxText)) extraCheckBoxChecked = ticked; else verificationChecked = ticked;
                }
                return result;
            }
        }
    }
}
