/*
 * The text of an HTML document without its tags, with character entities decoded.
 */
using HtmlAgilityPack;

namespace SYNETOR.Infrastructure.Text
{
    public static class HtmlUtils
    {
        public static string GetPlainText(HtmlDocument htmlDoc)
        {
            return HtmlEntity.DeEntitize(htmlDoc.DocumentNode.InnerText);
        }
    }
}
