/*
 * A free-answer sub-item whose HTML content holds placeholder input, textarea or select elements.
 * CreateHtmlFrag first rewrites the content: each placeholder, found by element name with the
 * interaction's Sid as its id, is replaced by a fragment rendered from an embedded template. The
 * placeholders are numbered from startSnSeq in interaction Seq order. The rewritten content is
 * then rendered through template 21. Serialisation stores only Content, and the adaptive, check
 * and resource hooks do nothing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using SYNETOR.QB.DomainModel.Entity;
using SYNETOR.QB.DomainModel.Exception;
using SYNETOR.QB.DomainModel.Exs;
using SYNETOR.QB.DomainModel.GAE;
using HtmlAgilityPack;
using Newtonsoft.Json;
using SYNETOR.Infrastructure.Text;

namespace SYNETOR.QB.DomainModel
{
	/// <summary>
	/// 自由回答小题
	/// </summary>
	public class SubItemFreeStyle : IConcreteSubItem
	{
		/// <summary>
		/// Each key names an embedded resource "...SubItem.Frags.&lt;key&gt;.html". The suffixed
		/// keys are the per-interaction fragments chosen by GetInteractionFragKey.
		/// </summary>
		const string TplFragKey = "21";
		const string TplFragKey_PlainTextInteraction_Textgap = "21_1";
		const string TplFragKey_ChoiceInteraction = "21_2";
		const string TplFragKey_PlainTextInteraction_Textarea = "21_3";

		public SubItem Owner { get; set; }
		
		/// <summary>
		///  填空自由回答小题的主要内容, 以HTML格式存储
		/// </summary>
		public string Content { get; set; }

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
			return JsonConvert.SerializeObject(new { Content });
		}

		public string DuplicateConcreteParams(IEnumerable<KeyValuePair<string, string>> sidMapping)
		{
			var newContent = Content;
			foreach (var kvp in sidMapping)
			{
				// Plain text replacement of each old Sid with its new one anywhere in the HTML,
				// applied in mapping order. A new value that contains a later old key is therefore
				// replaced again.
				newContent = newContent.Replace(kvp.Key, kvp.Value);
			}
			return JsonConvert.SerializeObject(new { Content = newContent });
		}

		public Stream CreateHtmlFrag(int startSnSeq = 1, IHtmlFragGenEngine htmlFragGenEngine = null)
		{
			htmlFragGenEngine = htmlFragGenEngine ?? HtmlFragGenEngine.Default;
			var viewData = new
			{
				Sid = Owner.Sid,
				Content = PretreatContent(startSnSeq, htmlFragGenEngine),
				QuestionSid = Owner.Owner.Sid
			};
			var frag = htmlFragGenEngine.GenerateHtmlFrag(GetHtmlTplFrag(TplFragKey), "SubItemFreeStyle", viewData);
			var stream = new MemoryStream(Encoding.UTF8.GetBytes(frag));
			return stream;
		}

		public bool HasRef(Resource resource)
		{
			// 检查题目内容是否引用resource
			var htmlResource = new HtmlResource { Content = Content };
			return htmlResource.HasRef(resource);
		}

		public void SetResources(IEnumerable<Resource> resourceList)
		{
			
		}

		private string PretreatContent(int snSeq, IHtmlFragGenEngine htmlFragGenEngine)
		{
			// With no interactions, the content is used unchanged and the numbering never
			// advances.
			if (Owner.InteractionList == null || Owner.InteractionList.Count == 0)
			{
				return Content;
			}

			var doc = new HtmlDocument();
			doc.LoadHtml(Content);
			// Ordering by Seq makes the numbering independent of the list order.
			foreach (var interaction in Owner.InteractionList.OrderBy(x => x.Seq))
			{
				string htmlNodeName;
				var tplFragkey = GetInteractionFragKey(interaction, out htmlNodeName);
				if (tplFragkey == null || htmlNodeName == null)
				{
					// Raised for any interaction type other than plain text or choice, because no
					// template key is defined for those types.
					throw new QBException(QBErrorInfoManager.GetError("{E00B103D-207F-4AFD-8353-7FFDE8A3C980}", "无法生成交互html片段,原因为无法确定原始节点名或者交互模板。"));
				}
				var inputNode = doc.DocumentNode.SelectSingleNode(string.Format("//{0}[@id='{1}']", htmlNodeName, interaction.Sid));
				if (inputNode == null)
				{
					// A placeholder that is absent from the HTML is skipped and does not use up a
					// number.
					continue;
				}

				var tplFrag = GetHtmlTplFrag(tplFragkey);
				var viewData = new
				{
					snSeq,
					interaction
				};
				var frag = htmlFragGenEngine.GenerateHtmlFrag(tplFrag, tplFragkey, viewData);
				// Wrapping the fragment in a div lets several top-level nodes be parsed together.
				// Inserting each one before the placeholder keeps their order, and the placeholder
				// is removed afterwards.
				foreach (var node in HtmlNode.CreateNode("<div>" + frag + "</div>").ChildNodes)
				{
					inputNode.ParentNode.InsertBefore(node, inputNode);
				}
				inputNode.Remove();
				
				snSeq++;
			}

			return doc.DocumentNode.OuterHtml;
		}

		private static string GetInteractionFragKey(Interaction interaction, out string htmlNodeName)
		{
			htmlNodeName = null;
			string tplKey = null;
			if (interaction.InteractionType == InteractionType.InteractionPlainText)
			{
				// Plain-text interactions become a textarea only for the TextArea view type; every
				// other view type becomes an input gap.
				if ((interaction.ConcreteInteraction as InteractionPlainText).ViewType == InteractionPlainTextType.TextArea)
				{
					htmlNodeName = "textarea";
					tplKey = TplFragKey_PlainTextInteraction_Textarea;
				}
				else
				{
					htmlNodeName = "input";
					tplKey = TplFragKey_PlainTextInteraction_Textgap;
				}
			}
			else if (interaction.InteractionType == InteractionType.InteractionChoice)
			{
				htmlNodeName = "select";
				tplKey = TplFragKey_ChoiceInteraction;
			}

			// For other interaction types both outputs stay null, and PretreatContent turns that
			// into an exception.
			return tplKey;
		}

		private static string GetHtmlTplFrag(string tplFragKey)
		{
			string tpl = null;
			// The template must be embedded in this assembly under exactly this name; the stream
			// is read whole into a string.
			using (var stream = typeof(SubItemFreeStyle).Assembly.GetManifestResourceStream("SYNETOR.QB.DomainModel.QuestionItem.SubItem.Frags." + tplFragKey + ".html"))
			{
				using (var rdr = new StreamReader(stream))
				{
					tpl = rdr.ReadToEnd();
					rdr.Close();
				}
				stream.Close();
			}

			return tpl;
		}

		public string GetTextSnapShot()
		{
			return Content.ToHtmlPlainText();
		}
	}
}
