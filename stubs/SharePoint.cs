// Stand-in for SharePoint's API: the members that the control calls and the host fills.
using System.Collections.Generic;

namespace Microsoft.SharePoint
{
    public class SPContext
    {
        public static SPContext Current { get; set; }

        public SPListItem ListItem { get; set; }
    }

    public class SPField
    {
        public string Group { get; set; }
        public string Title { get; set; }
        public string InternalName { get; set; }
    }

    public class SPContentType
    {
        public List<SPField> Fields { get; } = new List<SPField>();
    }

    public class SPListItem
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public SPContentType ContentType { get; set; }

        // Values by internal name; null where none was set.
        public object this[string internalName]
        {
            get { return values.ContainsKey(internalName) ? values[internalName] : null; }
            set { values[internalName] = value; }
        }
    }
}

namespace Microsoft.SharePoint.Publishing
{
    public class PublishingPage
    {
        public SPListItem ListItem { get; private set; }

        public SPContentType ContentType { get { return ListItem.ContentType; } }

        public static bool IsPublishingPage(SPListItem listItem)
        {
            // Any item with a content type counts as a publishing page here, unlike SharePoint,
            // which requires a content type derived from the publishing page type.
            return listItem.ContentType != null;
        }

        // Throws, as SharePoint does, for other items.
        public static PublishingPage GetPublishingPage(SPListItem listItem)
        {
            return IsPublishingPage(listItem) ? new PublishingPage { ListItem = listItem } : throw new System.ArgumentException();
        }
    }
}
