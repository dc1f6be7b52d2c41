/*
 * Builds a page from command-line arguments, makes it the current SharePoint context, and renders
 * a METATagsGenerator for the group named by the first argument to standard output.
 */
using System;
using System.Web.UI;
using Microsoft.SharePoint;

namespace METATagsGenerator
{
    /// <summary>
    /// Does SharePoint's part: renders the control on a page built from the command line.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            SPListItem page = new SPListItem { ContentType = new SPContentType() };
            for (int i = 1; i < args.Length; i++)
            {
                // A count of 4 keeps any further '|' inside the value, so
                // "META|keywords|Keywords|a|b" stores "a|b".
                string[] parts = args[i].Split(new[] { '|' }, 4);
                page.ContentType.Fields.Add(new SPField { Group = parts[0], Title = parts[1], InternalName = parts[2] });
                // An argument with three parts adds the field but gives it no value.
                if (parts.Length == 4)
                {
                    page[parts[2]] = parts[3];
                }
            }
            SPContext.Current = new SPContext { ListItem = page };
            HtmlTextWriter output = new HtmlTextWriter(Console.Out);
            new METATagsGenerator { METAGroupName = args[0] }.RenderControl(output);
            Console.WriteLine();
        }
    }
}
