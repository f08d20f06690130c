/*
 * Exposes the shared RazorHtmlFragGenEngine instance as the default engine.
 */
namespace SYNETOR.QB.DomainModel
{
    public static class HtmlFragGenEngine
    {
        public static IHtmlFragGenEngine Default => RazorHtmlFragGenEngine.Instance;
    }
}
