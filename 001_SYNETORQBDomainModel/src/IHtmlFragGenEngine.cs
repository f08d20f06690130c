/*
 * Renders an HTML fragment from a template, a key and a view model.
 */
namespace SYNETOR.QB.DomainModel
{
    /// <summary>
    /// Html片断生成引擎
    /// </summary>
    public interface IHtmlFragGenEngine
    {
        string GenerateHtmlFrag(string template, string key, object viewModel);
    }
}
