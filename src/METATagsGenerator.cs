using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Microsoft.SharePoint;
using Microsoft.SharePoint.Publishing;
using System.Web.UI.WebControls.WebParts;
using System.ComponentModel;
using System.Xml.Serialization;

namespace METATagsGenerator
{
    /// <summary>
    /// Control emits one META tag per filled field of the current publishing page's content type
    /// whose group matches METAGroupName.
    /// </summary>
    [ToolboxData("<{0}:METATagsGenerator runat=server></{0}:METATagsGenerator>")]
    [DefaultProperty("Text")]
    public class METATagsGenerator : WebControl
    {
        #region Private Fields
        
        /// <summary>
        /// Group match below is exact and case-sensitive, so "meta" would not select fields grouped
        /// as "META".
        /// </summary>
        private string metaGroupName = "META";

        #endregion

        #region Public Fields

        public string METAGroupName
        {
            get { return metaGroupName; }
            set { metaGroupName = value; }
        }
        #endregion



        /// <summary>
        /// This method writes a META tag for each filled field of the current publishing page that belongs to the META field group.
        /// </summary>
        /// <param name="output">Instance of HTMLTextWriter to render HTML to the display</param>
        protected override void Render(HtmlTextWriter output)
        {
            SPContext currentContext = SPContext.Current; //get the Current context of the page
            // Pages that are not publishing pages yield null here, and then nothing is rendered.
            PublishingPage currentPage = currentContext.ListItem != null && PublishingPage.IsPublishingPage(currentContext.ListItem) ? PublishingPage.GetPublishingPage(currentContext.ListItem) : null; //Get the current publishing page
            SPContentType currentContentType; //variable to store the current content type
            if (currentPage != null)
            {
                currentContentType = currentPage.ContentType; //get the content type of the current publishing page
                foreach (SPField currentField in currentContentType.Fields)
                {
                    // A null METAGroupName makes Equals return false, so no tags are written.
                    if (currentField.Group.Equals(this.METAGroupName))
                    {
                        // Fields with no stored value are skipped; an empty string still
                        // produces a tag with empty content.
                        if ((currentPage.ListItem)[currentField.InternalName] != null)
                        {
                            output.Write("<META");
                            output.WriteAttribute("name", currentField.Title);
                            // Third argument HTML-encodes the value; the name attribute above
                            // is written unencoded.
                            output.WriteAttribute("content", (currentPage.ListItem)[currentField.InternalName].ToString(), true);
                            output.Write(">");
                        }
                    }
                }
            }
            
        }
    }
}
