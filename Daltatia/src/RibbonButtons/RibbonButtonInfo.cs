/*
 * Holds the descriptive data for one ribbon button: its identity, tab and group placement, images,
 * tooltip text, state flags and authorship. The constructor fills almost every field in one call,
 * and later code reads or replaces single values through property pairs or Get/Set method pairs.
 * No accessor checks or transforms its input, so nulls, empty strings and any priority value are
 * stored exactly as given. Before the type can be used at all, its static constructor asks the
 * .NET licensing system to validate it, so a missing license stops any button from being created.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Media;
using FamilyData;
using Licensing2;
using Quavevia.Revit.DB;
using Daltatia.An;

namespace RibbonButtons
{
    /// <summary>
    /// LicenseManager.Validate in the static constructor looks up this attribute to find the
    /// provider that decides whether the type is licensed.
    /// </summary>
    [LicenseProvider(typeof(ActivationLicenseProvider))]
    internal class RibbonButtonInfo
    {
        private string name;
        /// <summary>
        /// Stored as given, with no range or ordering rule applied in this class; negative or
        /// duplicate priorities are accepted.
        /// </summary>
        private int priority;
        private bool isEnabled;
        private bool isVisible;
        private string path;
        private string contextualHelp;
        private string title;
        private string tabName;
        private string type;
        private TypeButtonContent content;
        private string groupName;
        /// <summary>
        /// Holds the caller's list reference rather than a copy, so a change a caller makes to that
        /// list after construction or after SetItems shows up through GetItems.
        /// </summary>
        private List<FamilyInfo> items;
        private string subtitle;
        private string picture;
        private string largeImage;
        /// <summary>
        /// The constructor assigns neither icon field, so both stay null until SetSmallIcon or
        /// SetLargeIcon is called. Picture and LargeImage, by contrast, receive their file values
        /// at construction.
        /// </summary>
        private ImageSource smallIcon;
        private ImageSource largeIcon;
        private string toolTipImage;
        private string toolTip;
        private string longDescription;
        private bool isNew;
        /// <summary>
        /// Kept as a plain string with no format check, so any text is accepted as the GUID.
        /// </summary>
        private string guid;
        private bool isBeta;
        private bool isLarge;
        private bool isActive;
        private string author;
        private string company;
        /// <summary>
        /// Email is not among the constructor's assignments, so it stays null until SetEmail is
        /// called.
        /// </summary>
        private string email;
        private string website;
        private string license;
        private bool stackedItems;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public int Priority
        {
            get { return priority; }
            set { priority = value; }
        }
        /// <summary>
        /// The boolean flags are exposed as Get/Set method pairs, while other members are
        /// properties. Both forms only read or overwrite the backing field, so callers must use
        /// whichever form the member actually has.
        /// </summary>
        public bool GetIsEnabled()
        {
            return isEnabled;
        }
        public void SetIsEnabled(bool b)
        {
            isEnabled = b;
        }
        public bool GetIsVisible()
        {
            return isVisible;
        }
        public void SetIsVisible(bool b)
        {
            isVisible = b;
        }
        public string Path
        {
            get { return path; }
            set { path = value; }
        }
        public string ContextualHelp
        {
            get { return contextualHelp; }
            set { contextualHelp = value; }
        }
        public string GetTitle()
        {
            return title;
        }
        public void SetTitle(string b)
        {
            title = b;
        }
        public string GetTabName()
        {
            return tabName;
        }
        public void SetTabName(string b)
        {
            tabName = b;
        }
        public string Type
        {
            get { return type; }
            set { type = value; }
        }
        public TypeButtonContent GetContent()
        {
            return content;
        }
        public void SetContent(TypeButtonContent b)
        {
            content = b;
        }
        public string GetGroupName()
        {
            return groupName;
        }
        public void SetGroupName(string b)
        {
            groupName = b;
        }
        /// <summary>
        /// Returns the stored list itself, so adding or removing entries through the result changes
        /// this button's items directly. It returns null when the constructor or SetItems was given
        /// null.
        /// </summary>
        public List<FamilyInfo> GetItems()
        {
            return items;
        }
        public void SetItems(List<FamilyInfo> b)
        {
            items = b;
        }
        public string GetSubtitle()
        {
            return subtitle;
        }
        public void SetSubtitle(string b)
        {
            subtitle = b;
        }
        public string Picture
        {
            get { return picture; }
            set { picture = value; }
        }
        public string LargeImage
        {
            get { return largeImage; }
            set { largeImage = value; }
        }
        public ImageSource GetSmallIcon()
        {
            return smallIcon;
        }
        public void SetSmallIcon(ImageSource b)
        {
            smallIcon = b;
        }
        public ImageSource GetLargeIcon()
        {
            return largeIcon;
        }
        public void SetLargeIcon(ImageSource b)
        {
            largeIcon = b;
        }
        public string ToolTipImage
        {
            get { return toolTipImage; }
            set { toolTipImage = value; }
        }
        public string ToolTip
        {
            get { return toolTip; }
            set { toolTip = value; }
        }
        public string LongDescription
        {
            get { return longDescription; }
            set { longDescription = value; }
        }
        public bool GetIsNew()
        {
            return isNew;
        }
        public void SetIsNew(bool b)
        {
            isNew = b;
        }
        public string GUID
        {
            get { return guid; }
            set { guid = value; }
        }
        public bool GetIsBeta()
        {
            return isBeta;
        }
        public void SetIsBeta(bool b)
        {
            isBeta = b;
        }
        public bool GetIsLarge()
        {
            return isLarge;
        }
        public void SetIsLarge(bool b)
        {
            isLarge = b;
        }
        public bool GetIsActive()
        {
            return isActive;
        }
        public void SetIsActive(bool b)
        {
            isActive = b;
        }
        public string GetAuthor()
        {
            return author;
        }
        public void SetAuthor(string b)
        {
            author = b;
        }
        public string GetCompany()
        {
            return company;
        }
        public void SetCompany(string b)
        {
            company = b;
        }
        public string GetEmail()
        {
            return email;
        }
        public void SetEmail(string b)
        {
            email = b;
        }
        public string GetWebsite()
        {
            return website;
        }
        public void SetWebsite(string b)
        {
            website = b;
        }
        public string GetLicense()
        {
            return license;
        }
        public void SetLicense(string b)
        {
            license = b;
        }
        public bool StackedItems
        {
            get { return stackedItems; }
            set { stackedItems = value; }
        }
        /// <summary>
        /// Copies each argument straight into its field, with no checks. Parameter order differs
        /// from field declaration order, so positional callers must follow this signature exactly:
        /// the bool after the GUID sets isLarge, visible comes after the tab name and content, and
        /// beta, enabled and active sit near the end, separated by strings. Swapping two adjacent
        /// arguments of the same type would still compile but set the wrong field.
        /// </summary>
        public RibbonButtonInfo(string buttonName, string buttonGuid, bool large, int buttonPriority, string buttonPath, string helpPath, List<FamilyInfo> buttonItems, string pictureFile, string largeImageFile, string toolTipImageFile, string toolTipText, string description, string buttonTitle, string buttonAuthor, string buttonTabName, TypeButtonContent buttonContent, bool visible, string buttonType, string buttonGroupName, string buttonSubtitle, bool isNewButton, bool beta, bool enabled, string buttonCompany, bool active, string buttonLicense, McRevitButton revitButton, string buttonWebsite, bool stacked)
        {
            name = buttonName;
            guid = buttonGuid;
            isLarge = large;
            priority = buttonPriority;
            path = buttonPath;
            contextualHelp = helpPath;
            items = buttonItems;
            content = buttonContent;
            picture = pictureFile;
            largeImage = largeImageFile;
            toolTipImage = toolTipImageFile;
            toolTip = toolTipText;
            longDescription = description;
            title = buttonTitle;
            author = buttonAuthor;
            tabName = buttonTabName;
            isVisible = visible;
            type = buttonType;
            groupName = buttonGroupName;
            subtitle = buttonSubtitle;
            isNew = isNewButton;
            isBeta = beta;
            isEnabled = enabled;
            company = buttonCompany;
            isActive = active;
            license = buttonLicense;
            website = buttonWebsite;
            stackedItems = stacked;
        }
        /// <summary>
        /// LicenseManager.Validate throws a LicenseException when the provider grants no valid
        /// license. Because the call runs in the static constructor, that failure reaches callers
        /// as a TypeInitializationException the first time the type is touched. The runtime does
        /// not run a failed static constructor again, so every later use of the type in that
        /// application domain fails the same way.
        /// </summary>
        static RibbonButtonInfo()
        {
            LicenseManager.Validate(typeof(RibbonButtonInfo));
        }
    }
}
