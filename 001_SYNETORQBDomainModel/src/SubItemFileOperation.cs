/*
 * File-operation sub-item attached to a SubItem through Owner. It holds body HTML and a
 * FileOperationType, which ConvertConcreteParams and DuplicateConcreteParams serialize as JSON. It
 * renders an embedded Razor template with the owner's resources and first interaction. References
 * are checked through the body HTML, and the adaptive, check and resource hooks do nothing.
 */
using SYNETOR.Infrastructure.Text;
using SYNETOR.QB.DomainModel.Entity;
using SYNETOR.QB.FileOperationItem.Mark.Entity;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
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
	/// 文件操作子项（混入）
	/// </summary>
	public class SubItemFileOperation : IConcreteSubItem
	{
		public SubItem Owner { get; set; }

		/// <summary>
		/// 试题正文内容
		/// </summary>
		public string Content { get; set; }

		/// <summary>
		/// 文件操作类型
		/// </summary>
		public FileOperationType FileOperationType { get; set; }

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
				FileOperationType = this.FileOperationType
			});
		}
		/// <summary>
		/// Sid pairs are replaced in mapping order on the changing Content; Content must be
		/// non-null when the mapping has a pair.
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
				FileOperationType = this.FileOperationType
			});
		}

		public Stream CreateHtmlFrag(int startSnSeq = 1, IHtmlFragGenEngine htmlFragGenEngine = null)
		{
			// Also passes Owner.Resource to the template as ResourceList; Owner and Owner.Owner
			// must be set.
			var viewModel = new
			{
				Sid = Owner.Sid,
				Content = this.Content,
				FileOperationType = this.FileOperationType,
				ResourceList = Owner.Resource,
				ItemSid = Owner.Owner.Sid,
				StartSnSeq = startSnSeq,
				Interaction = this.Owner.InteractionList.FirstOrDefault()
			};

			// With no engine given, the default engine is used, and "SubItemFileOperation" is
			// passed as the key along with the template.
			htmlFragGenEngine = htmlFragGenEngine ?? DomainModel.HtmlFragGenEngine.Default;

			var html = htmlFragGenEngine.GenerateHtmlFrag(GetHtmlTplFrag(), "SubItemFileOperation", viewModel);

			return new MemoryStream(Encoding.UTF8.GetBytes(html));
		}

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

		private static string GetHtmlTplFrag()
		{
			string result = null;
			using (Stream stream = typeof(SubItemFileOperation).Assembly.GetManifestResourceStream("SYNETOR.QB.DomainModel.QuestionItem.SubItem.Frags.41.html"))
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
			// Only the body text is in the snapshot; FileOperationType is left out.
			return Content.ToHtmlPlainText();
		}
	}
}
