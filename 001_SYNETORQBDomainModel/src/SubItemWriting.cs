/*
 * A written-expression sub-item that keeps its HTML content as it is and renders it through
 * embedded template 31, together with the owner's first interaction. The adaptive, check and
 * resource hooks are empty. Serialisation stores only Content, and Sid remapping is done by plain
 * text replacement.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using SYNETOR.QB.DomainModel.Entity;
using SYNETOR.QB.DomainModel.GAE;
using Newtonsoft.Json;
using SYNETOR.Infrastructure.Text;

namespace SYNETOR.QB.DomainModel
{
	/// <summary>
	/// 书面表达小题
	/// </summary>
	public class SubItemWriting : IConcreteSubItem
	{
		public SubItem Owner { get; set; }

		/// <summary>
		///  书面表达小题的主要内容, 以HTML格式存储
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
				newContent = newContent.Replace(kvp.Key, kvp.Value);
			}
			return JsonConvert.SerializeObject(new { Content = newContent });
		}

		public Stream CreateHtmlFrag(int startSnSeq = 1, IHtmlFragGenEngine htmlFragGenEngine = null)
		{
			// Unlike the free-style item, the content is not rewritten here. The template receives
			// startSnSeq and only the first interaction, which is null when the list is empty.
			var viewData = new
			{
				Sid = Owner.Sid,
				Content,
				QuestionSid = Owner.Owner.Sid,
				snSeq = startSnSeq,
				interaction = Owner.InteractionList.FirstOrDefault()
			};
			htmlFragGenEngine = htmlFragGenEngine??HtmlFragGenEngine.Default;
			var frag = htmlFragGenEngine.GenerateHtmlFrag(GetHtmlTplFrag(), "SubItemWriting", viewData);
			var stream = new MemoryStream(Encoding.UTF8.GetBytes(frag));
			return stream;
		}

		public bool HasRef(Resource resource)
		{
			// Only HTML resources are checked against the content. Any other resource type is
			// reported as referenced, so such resources always count as in use.
			if (resource.ResourceType == ResourceType.Html)
			{
				var htmlResource = new HtmlResource {Content = Content};
				return htmlResource.HasRef(resource);
			}
			// 目前只需要检查 html 内的引用即可
			return true;
		}

		public void SetResources(IEnumerable<Resource> resourceList)
		{
			
		}

		private static string GetHtmlTplFrag()
		{
			string tpl = null;
			using (var stream = typeof(SubItemWriting).Assembly.GetManifestResourceStream("SYNETOR.QB.DomainModel.QuestionItem.SubItem.Frags.31.html"))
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
