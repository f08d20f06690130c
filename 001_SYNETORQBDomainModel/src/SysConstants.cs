/*
 * Holds system-wide constants and builds the folder layout for uploaded files. UpLoadFilePath
 * makes sure its root ends in a separator. Each Get...Path method then appends the domain,
 * object-type and Sid folders through AppendDir, with item and paper folders bucketed by the first
 * two characters of the Sid. GetFiles lists a folder's files with a readable size.
 */
using System.Collections.Generic;
using System.Linq;
using SYNETOR.QB.DomainModel.Entity;

namespace SYNETOR.QB.DomainModel
{
	public static class SysConstants
	{
		public const string DefaultDBConnection = "QBMain";

		public const string SystemDomainSid = "FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFF";
		public const string SystemUserSid = "FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFF";
		public const string SystemUserCode = "SYSTEM";

		public const int MaxVersion = 63;

		/// <summary>
		/// Choice labels are taken in this order, so at most 52 choices can be labelled: A to Z
		/// first, then a to z.
		/// </summary>
		public const string ChoiceTextSequence = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
		public static readonly int MaxChoiceCount = ChoiceTextSequence.Length;
	}

	public class UpLoadFilePath
	{
		public string RootPath { get; private set; }
		/// <summary>
		/// rootPath must be non-empty, since its last character is read.
		/// </summary>
		public UpLoadFilePath(string rootPath = @"d:\SYNETOR_QB_Upload\")
		{
			RootPath = rootPath;
			// A root that already ends in '/' or '\' is kept as it is; any other root gets a
			// trailing backslash.
			var theLastChar = RootPath[RootPath.Count() - 1];
			//如果文件路径最后一个字符不是\和/，就加一个\
			if (theLastChar != '\\' && theLastChar != '/')
			{
				RootPath += @"\";
			}
		}
		/// <summary>
		/// /domain
		/// </summary>
		public string GetDomainFilePath(string domainSid)
		{
			return new System.Text.StringBuilder(RootPath).AppendDir(domainSid).AppendDir(BizObjectType.Domain).ToString();
		}
		/// <summary>
		/// /"domain/item"
		/// </summary>
		/// <param name="itemSid">用来增加最后的子目录</param>
		public string GetItemRootPath(string domainSid, string itemSid = null)
		{
			var b = new System.Text.StringBuilder(RootPath).AppendDir(domainSid).AppendDir(BizObjectType.Item);
			// The two-character prefix folder spreads items over subfolders. itemSid must
			// therefore have at least two characters, as Substring(0, 2) requires.
			if (itemSid != null) b.AppendDir(itemSid.Substring(0, 2)).AppendDir(itemSid);
			return b.ToString();
		}

		/// <summary>
		/// /"domain/paper"
		/// </summary>
		/// <param name="paperSid">用来增加最后的子目录</param>
		public string GetPaperRootPath(string domainSid, string paperSid = null)
		{
			var b = new System.Text.StringBuilder(RootPath).AppendDir(domainSid).AppendDir(BizObjectType.Paper);
			if (paperSid != null) b.AppendDir(paperSid.Substring(0, 2)).AppendDir(paperSid);
			return b.ToString();
		}

		/// <summary>
		/// /"domain/item/$item.Sid$/snapshot"
		/// </summary>
		public string GetItemSnapShotPath(string domainSid, string itemSid)
		{
			// Built on GetItemRootPath with the Sid, so the snapshot folder sits inside the item's
			// prefixed folder. The same holds for the attach, comment and UploadTemp paths below.
			return new System.Text.StringBuilder(GetItemRootPath(domainSid, itemSid)).AppendDir(BizObjectType.ItemSnapShot).ToString();
		}

		/// <summary>
		/// /"domain/item/$item.Sid$/attach"
		/// </summary>
		public string GetItemFilePath(string domainSid, string itemSid)
		{
			return new System.Text.StringBuilder(GetItemRootPath(domainSid, itemSid)).AppendDir(BizObjectType.ItemFolder).ToString();
		}

		/// <summary>
		/// /"domain/item/$item.Sid$/comment"
		/// </summary>
		/// <param name="commentSid">用来增加最后的子目录</param>
		public string GetItemCommentFilePath(string domainSid, string itemSid, string commentSid = null)
		{
			var b = new System.Text.StringBuilder(GetItemRootPath(domainSid, itemSid));
			b.AppendDir(BizObjectType.Comment);
			// Without commentSid, the path ends at the comment folder itself.
			if (commentSid != null) b.AppendDir(commentSid);
			return b.ToString();
		}

		/// <summary>
		/// /"domain/item/$item.Sid$/UploadTemp"
		/// </summary>
		public string GetItemUploadTempPath(string domainSid, string itemSid)
		{
			return new System.Text.StringBuilder(GetItemRootPath(domainSid, itemSid)).AppendDir("UploadTemp").ToString();
		}


		/// <summary>
		/// /"domain/paper/$paper.Sid$/UploadTemp"
		/// </summary>
		public string GetPaperUploadTempPath(string domainSid, string paperSid)
		{
			return new System.Text.StringBuilder(GetPaperRootPath(domainSid, paperSid)).AppendDir("UploadTemp").ToString();
		}
		/// <summary>
		/// /"domain/task/$task.Sid$/"
		/// </summary>
		public string GetTaskFilePath(string domainSid, string taskSid = null, bool isReply = false)
		{
			// Task folders are not bucketed by prefix. The Reply folder is added only when a
			// taskSid is given, so isReply on its own has no effect.
			var b = new System.Text.StringBuilder(RootPath).AppendDir(domainSid).AppendDir(BizObjectType.Task);
			if (taskSid != null)
			{
				b.AppendDir(taskSid);
				if (isReply) b.AppendDir("Reply");
			}
			return b.ToString();
		}
		/// <summary>
		/// /"domain/task/$task.Sid$/comment"
		/// </summary>
		/// <param name="commentSid">用来增加最后的子目录</param>
		public string GetTaskCommentFilePath(string domainSid, string taskSid, string commentSid = null)
		{
			var b = new System.Text.StringBuilder(RootPath).AppendDir(domainSid).AppendDir(BizObjectType.Task).AppendDir(taskSid).AppendDir(BizObjectType.Comment);
			if (commentSid != null) b.AppendDir(commentSid);
			return b.ToString();
		}
		/// <summary>
		/// /"domain/announce/$announce.Sid$/"
		/// </summary>
		public string GetAnnounceFilePath(string domainSid, string announceSid)
		{
			var b = new System.Text.StringBuilder(RootPath).AppendDir(domainSid).AppendDir(BizObjectType.Announce).AppendDir(announceSid);
			return b.ToString();
		}

		/// <summary>
		/// /"domain/ItemReplySample/$replySample.Sid$/"
		/// </summary>
		public string GetReplySampleFilePath(string domainSid, string replySampleSid)
		{
			var b = new System.Text.StringBuilder(RootPath).AppendDir(domainSid).AppendDir(BizObjectType.ItemReplySample).AppendDir(replySampleSid);
			return b.ToString();
		}

		/// <summary>
		/// /"Mail/$mail.Sid$/"
		/// </summary>
		public string GetMailFilePath(string mailSid)
		{
			// Mail folders sit directly under the root, with no domain level.
			var b = new System.Text.StringBuilder(RootPath).AppendDir(BizObjectType.Mail).AppendDir(mailSid);
			return b.ToString();
		}

		/// <summary>
		/// /"domain/BoardItem/$BoardItem.Sid$/"
		/// </summary>
		public string GetBordItemFilePath(string domainSid, string bordItemeSid)
		{
			var b = new System.Text.StringBuilder(RootPath).AppendDir(domainSid).AppendDir(BizObjectType.BoardItem).AppendDir(bordItemeSid);
			return b.ToString();
		}

		public IList<FileBase> GetFiles(string filePath)
		{
			IList<FileBase> files = new List<FileBase>();
			if (System.IO.Directory.Exists(filePath))
			{
				var dir = new System.IO.DirectoryInfo(filePath);
				// A missing directory yields an empty list rather than an error. Each file becomes
				// a FileBase holding its name, formatted size and last write time.
				if (dir.GetFiles() != null && dir.GetFiles().Length > 0)
					dir.GetFiles().ToList().ForEach(m =>
					{
						var file = new FileBase();
						file.name = m.Name;
						file.size = this.GetSize(m.Length);
						file.lastModifiedDate = m.LastWriteTime;
						files.Add(file);
					});
			}
			return files;
		}

		private string GetSize(long len)
		{
			// Sizes are always shown in at least KB and are not rounded. For example, 512 bytes
			// gives "0.5KB", 3,145,728 bytes gives "3M", and anything of 1024 M or more is shown
			// in G.
			double l = len / 1024d; //计算单位 k
			if (l < 1024) return l.ToString() + "KB";
			l = l / 1024;     //计算单位 M
			if (l < 1024) return l.ToString() + "M";
			l = l / 1024;     //计算单位 G
			return l.ToString() + "G";
		}
	}

	public class VideoResource
	{

	}
}
