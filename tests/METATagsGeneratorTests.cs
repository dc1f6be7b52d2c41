/*
 * Checks METATagsGenerator's rendered text against one fixed page. Page builds four fields in two
 * groups, with values set for three of them. Render makes that page SPContext.Current and then
 * renders the control into a string.
 */
using System.IO;
using System.Web.UI;
using Microsoft.SharePoint;
using Xunit;

namespace METATagsGenerator.Tests
{
    public class METATagsGeneratorTests
    {
        private static SPListItem Page()
        {
            SPListItem page = new SPListItem { ContentType = new SPContentType() };
            page.ContentType.Fields.AddRange(new SPField[]
            {
                new SPField { Group = "META", Title = "description", InternalName = "Description" },
                new SPField { Group = "META", Title = "keywords", InternalName = "Keywords" },
                new SPField { Group = "META", Title = "robots", InternalName = "Robots" },
                new SPField { Group = "Page", Title = "Title", InternalName = "Title" }
            });
            // The expected output encodes the & and < in this value but leaves > as it is.
            page["Description"] = "Cats & <dogs>";
            // An empty value still produces a tag with empty content, while Keywords is never set
            // and produces none.
            page["Robots"] = "";
            page["Title"] = "Home";
            return page;
        }

        private static string Render(METATagsGenerator control, SPListItem page)
        {
            SPContext.Current = new SPContext { ListItem = page };
            StringWriter output = new StringWriter();
            control.RenderControl(new HtmlTextWriter(output));
            return output.ToString();
        }

        [Fact]
        public void WritesFilledFieldsOfTheMetaGroup()
        {
            Assert.Equal("<META name=\"description\" content=\"Cats &amp; &lt;dogs>\"><META name=\"robots\" content=\"\">", Render(new METATagsGenerator(), Page()));
        }

        /// <summary>
        /// The lowercase "meta" matches nothing, so group names are compared case-sensitively; with
        /// no name set, the first test gets the META group.
        /// </summary>
        [Theory]
        [InlineData("Page", "<META name=\"Title\" content=\"Home\">")]
        [InlineData("meta", "")]
        public void METAGroupNameSelectsTheGroupExactly(string groupName, string expected)
        {
            Assert.Equal(expected, Render(new METATagsGenerator { METAGroupName = groupName }, Page()));
        }

        [Fact]
        public void PageThatIsNotAPublishingPageRendersNothing()
        {
            Assert.Equal("", Render(new METATagsGenerator(), new SPListItem()));
            Assert.Equal("", Render(new METATagsGenerator(), null));
        }
    }
}
