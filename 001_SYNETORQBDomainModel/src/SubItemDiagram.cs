/*
 * Diagram sub-item attached to a SubItem through Owner. It stores body HTML and a DiagramType,
 * serializes both to JSON, swaps Sids when duplicating, checks resource references through the
 * body HTML and renders an embedded Razor template. Its adaptive, check and resource hooks do
 * nothing.
 */
using SYNETOR.Infrastructure.Text;
using SYNETOR.QB.DomainModel.Entity;
using SYNETOR.QB.FileOperationItem.Mark.Entity;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace SYNETOR.QB.DomainModel
{
	/// <summary>
	/// 图示题子项（混入）
	/// </summary>
	public class SubItemDiagram : IConcreteSubItem
	{
		public SubItem Owner { get; set; }

		/// <summary>
		/// 试题正文内容
		/// </summary>
		public string Content { get; set; }

		/// <summary>
		/// 图示类型
		/// </summary>
		public DiagramType DiagramType { get; set; }

		public void Adjust(List<IAdaptiveParameter> adaptiveParams)
		{
		}

		public List<IAdaptiveParameter> Adaptive(bool doAdaptiveAction = true)
		{
			return null;
		}

		public void CheckData()
		{
		}

		public string ConvertConcreteParams()
		{
			return JsonConvert.SerializeObject(new
			{
				Content,
				DiagramType = this.DiagramType
			});
		}
		/// <summary>
		/// Each mapping pair is applied in order to the running text, so a later pair can replace
		/// an earlier replacement; DiagramType is copied unchanged.
		/// </summary>
		public string DuplicateConcreteParams(IEnumerable<KeyValuePair<string, string>> sidMapping)
		{
			var content = Content;

			foreach (var keyValuePair in sidMapping)
			{
				content = content.Replace(keyValuePair.Key, keyValuePair.Value);
			}

			return JsonConvert.SerializeObject(new
			{
				Content = content,
				DiagramType = this.DiagramType
			});
		}

		/// <summary>
		/// Unlike the choice sub-item, this renders even with no interaction and passes a null
		/// Interaction to the template; Owner and Owner.Owner must be set.
		/// </summary>
		public Stream CreateHtmlFrag(int startSnSeq = 1, IHtmlFragGenEngine htmlFragGenEngine = null)
		{
			var viewModel = new
			{
				Sid = Owner.Sid,
				Content = this.Content,
				DiagramType = this.DiagramType,
				ItemSid = Owner.Owner.Sid,
				StartSnSeq = startSnSeq,
				Interaction = this.Owner.InteractionList.FirstOrDefault()
			};

			htmlFragGenEngine = htmlFragGenEngine ?? DomainModel.HtmlFragGenEngine.Default;

			var html = htmlFragGenEngine.GenerateHtmlFrag(GetHtmlTplFrag(), "SubItemDiagram", viewModel);

			return new MemoryStream(Encoding.UTF8.GetBytes(html));
		}

		/// <summary>
		/// Every resource type is checked against the body HTML.
		/// </summary>
		public bool HasRef(Resource resource)
		{
			var htmlResource = new HtmlResource
			{
				Content = this.Content
			};

			return htmlResource.HasRef(resource);

		}
		public void SetResources(IEnumerable<Resource> resourceList)
		{
		}

		/// <summary>
		/// The template is read from the assembly's embedded resources on each call. If the
		/// resource is missing, GetManifestResourceStream returns null and the StreamReader
		/// constructor throws.
		/// </summary>
		private static string GetHtmlTplFrag()
		{
			string result = null;
			using (Stream stream = typeof(SubItemDiagram).Assembly.GetManifestResourceStream("SYNETOR.QB.DomainModel.QuestionItem.SubItem.Frags.51.html"))
			using (StreamReader reader = new StreamReader(stream))
			{
				result = reader.ReadToEnd();
				reader.Dispose();
			}
			return result;
		}

		/// <summary>
		/// 获取文本快照
		/// </summary>
		/// <returns></returns>
		public string GetTextSnapShot()
		{
			return Content.ToHtmlPlainText();
		}
	}
}
