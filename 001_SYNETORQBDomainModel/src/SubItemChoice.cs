/*
 * Choice sub-item attached to a SubItem through Owner. It keeps the body HTML, serializes it to
 * JSON, rewrites Sids when duplicating, checks HTML resource references and renders an embedded
 * Razor template using the owner's first interaction. Its adaptive, check and resource hooks do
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
	/// 选择题子项（混入）
	/// </summary>
	public class SubItemChoice : IConcreteSubItem
	{
		/// <summary>
		/// 试题正文内容
		/// </summary>
		public string Content { get; set; }

		public Interaction Interaction
		{
			get;
			private set;
		}

		public SubItem Owner { get; set; }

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
				Content
			});

		}
		/// <summary>
		/// Each mapping key in Content is replaced in turn, so later pairs see earlier results:
		/// {a→b, b→c} turns "a" into "c". Content must be non-null when the mapping has a pair.
		/// </summary>
		public string DuplicateConcreteParams(IEnumerable<KeyValuePair<string, string>> sidMapping)
		{
			var content = Content;

			content = sidMapping.Aggregate(content, (current, keyValuePair) => current.Replace(keyValuePair.Key, keyValuePair.Value));

			return JsonConvert.SerializeObject(new
			{
				Content = content
			});

		}

		/// <summary>
		/// Needs Owner and Owner.Owner to be set. Returns null when the owner has no interaction or
		/// its ConcreteInteraction is null; otherwise it renders with the given engine or the
		/// default one.
		/// </summary>
		public Stream CreateHtmlFrag(int startSnSeq = 1, IHtmlFragGenEngine htmlFragGenEngine = null)
		{
			var viewModel = new
			{
				Sid = Owner.Sid,
				StartSnSeq = startSnSeq,
				Content = this.Content,
				ItemSid = Owner.Owner.Sid,
				Item = Owner.Owner,
				Interaction = this.Owner.InteractionList.FirstOrDefault()
			};

			if (viewModel.Interaction?.ConcreteInteraction == null)
				return null;

			htmlFragGenEngine = htmlFragGenEngine ?? DomainModel.HtmlFragGenEngine.Default;

			var html = htmlFragGenEngine.GenerateHtmlFrag(GetHtmlTplFrag(), "SubItemChoice", viewModel);

			return new MemoryStream(Encoding.UTF8.GetBytes(html));
		}

		public bool HasRef(Resource resource)
		{
			// Only HTML resources are checked, against the body wrapped in a temporary
			// HtmlResource; any other type gives false.
			if (resource.ResourceType == ResourceType.Html)
			{
				var htmlResource = new HtmlResource
				{
					Content = this.Content
				};

				return htmlResource.HasRef(resource);
			}

			return false;
		}
		public void SetResources(IEnumerable<Resource> resourceList)
		{
		}

		private static string GetHtmlTplFrag()
		{
			string result;
			using (Stream stream = typeof(SubItemChoice).Assembly.GetManifestResourceStream("WELSAVIO.DomainModel.WELSAVIO.DomainModel.QuestionItem.SubItem.Frags.11.html"))
			using (StreamReader reader = new StreamReader(stream))
				result = reader.ReadToEnd();
			return result;
		}

		/// <summary>
		/// 获取文本快照
		/// </summary>
		/// <returns></returns>
		public string GetTextSnapShot()
		{
			// The body text comes first with no line break, then each option's plain text on its
			// own line; options are read only when the first interaction is a choice interaction.
			var textStr = new StringBuilder();

			textStr.Append(Content.ToHtmlPlainText());
			var choice = this.Owner.InteractionList.FirstOrDefault()?.ConcreteInteraction as InteractionChoice;
			if (choice != null)
			foreach (var option in choice.OptionList)
			{
				textStr.AppendLine(option.Content.ToHtmlPlainText());
			}

			return textStr.ToString();
		}
	}
}
