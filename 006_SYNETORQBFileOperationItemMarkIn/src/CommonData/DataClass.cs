using System;
using System.Text.RegularExpressions;

namespace SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData
{
	/// <summary>
	/// 题目文件
	/// </summary>
	public class FileData
	{
		/// <summary>
		/// 文件名称
		/// </summary>
		public string FileName { get; set; }

		/// <summary>
		/// 文件后缀名
		/// </summary>
		public string FileExt { get; set; }

		/// <summary>
		/// 压缩信息
		/// </summary>
		public string ZipInfo { get; set; }

		/// <summary>
		/// 文件内容
		/// </summary>
		public byte[] Data { get; set; }
	}

	/// <summary>
	/// 评分类型
	/// </summary>
	public enum MarkTypeEnum
	{
		/// <summary>
		/// 正式考试
		/// </summary>
		FormalTest = 1,

		/// <summary>
		/// 考生验证成绩单
		/// </summary>
		CheckTest = 2,

		/// <summary>
		/// 评考生作答（正式考试）
		/// </summary>
		Student = FormalTest,

		/// <summary>
		/// 默认
		/// </summary>
		Default = 0,

		/// <summary>
		/// 试题（取满分等）
		/// </summary>
		Item = 3,

		/// <summary>
		/// 评分工具
		/// </summary>
		MarkTool = 4,

		/// <summary>
		/// 评分工具（Dll）
		/// </summary>
		MarkToolDll = 5
	}

	/// <summary>
	/// 操作题型
	/// </summary>
	public enum FileOperationType
	{
		/// <summary>
		/// word
		/// </summary>
		Word = 11,

		/// <summary>
		/// excel
		/// </summary>
		Excel = 12,

		/// <summary>
		/// ppt
		/// </summary>
		Ppt = 13,

		/// <summary>
		/// wps，类型任务栏信息匹配wps
		/// </summary>
		WPSWord = 21,

		/// <summary>
		/// wps excel ，类型任务栏信息匹配 et
		/// </summary>
		WPSExcel = 22,

		/// <summary>
		/// wps ppt ，类型任务栏信息匹配 wpp
		/// </summary>
		WPSPpt = 23,

		/// <summary>
		/// Ｃ＋＋
		/// </summary>
		Cpp = 31,

		/// <summary>
		/// Java
		/// </summary>
		Java = 32,

		/// <summary>
		/// VB
		/// </summary>
		Vb = 33,

		/// <summary>
		/// Mysql
		/// </summary>
		Mysql = 41,

		/// <summary>
		/// Access
		/// </summary>
		Access = 42,

		/// <summary>
		/// VFP
		/// </summary>
		Vfp = 43,

		/// <summary>
		/// Windows基础
		/// </summary>
		WindowsBasic  = 51,

		/// <summary>
		/// Internet基础
		/// </summary>
		InternetBasic = 52,

		/// <summary>
		/// jsp
		/// </summary>
		WebBasic      = 53,
		
		/// <summary>
		/// Photoshop
		/// </summary>
		Photoshop = 61,
		
		/// <summary>
		/// Dreamweaver
		/// </summary>
		Dreamweaver = 62,
		
		/// <summary>
		/// AutoCAD
		/// </summary>
		AutoCAD = 63,
		
		/// <summary>
		/// Python
		/// </summary>
		Python = 66,

		/// <summary>
		/// 未定义
		/// </summary>
		Undefined = 0,
	}

	/// <summary>
	/// 返回码
	/// </summary>
	public enum ReturnCodeEnum
	{
		/// <summary>
		/// 返回码为空
		/// </summary>
		EmptyCode = 0,

		/// <summary>
		/// 成功
		/// </summary>
		Success = 1,  //公共值1,
		
		/// <summary>
		/// 参数错误
		/// </summary>
		ParamError = 2, //公共值2

		/// <summary>
		/// 用户操作中断
		/// </summary>
		UseCanceled = 3,  //公共值2000
		
		/// <summary>
		/// 由于其它异常等原因，部分文件评分失败
		/// </summary>
		PartFileScoring = 4, //公共值2001

		/// <summary>
		/// 用户在评分工具操作过程中发生异常
		/// </summary>
		UserExcpOfSp = 5,  //公共值2002
		
		/// <summary>
		/// 评分程序出现未知的异常
		/// </summary>
		SysExcpOfSp = 6,  //公共值2003

		/// <summary>
		/// 解析URI异常
		/// </summary>
		UriFmtExcp = 7,//公共值2004

		// 其它部分使用的同义名称
		None = EmptyCode,
		Failed = EmptyCode,
		OK = Success,
		Normal = Success,
		ParamOfMarkError = ParamError,
		IllegalMarkParam = ParamError,
		UserCancel = UseCanceled,
		UserCanceled = UseCanceled,
		CanceledByUser = UseCanceled,
		MissingFiles = PartFileScoring,
		FileMissing = PartFileScoring,
		MarkError = SysExcpOfSp,
		OtherError = SysExcpOfSp,
		ScorePointRunException = SysExcpOfSp,
	}

	/// <summary>
	/// 评分结果
	/// </summary>
	public class FileOperationMarkResult
	{
		/// <summary>
		/// 返回码
		/// </summary>
		public ReturnCodeEnum RcEnu { get; set; }

		/// <summary>
		/// 得分
		/// </summary>
		public double Score { get; set; }

		/// <summary>
		/// 评详情信息
		/// </summary>
		public string MarkDetails { get; set; }
	}

	/// <summary>
	/// 操作题评分选项
	/// </summary>
	public class FileOperationMarkOption
	{
		/// <summary>
		/// 忽略错误
		/// </summary>
		public int IgnoreErrors { get; set; }
	}

	/// <summary>
	/// 确定文件条目
	/// </summary>
	public class DetermineFileEntry
	{
		/// <summary>
		/// 条目类型
		/// </summary>
		public EntryType FileEntryType { get; set; }

		/// <summary>
		/// 文件全名
		/// </summary>
		public string FullName { get; set; }

		/// <summary>
		/// 文件名匹配
		/// </summary>
		/// <returns>匹配结果</returns>
		public bool Match(string name)
		{
			Regex r = new Regex("^" + Regex.Escape(FullName.ToLower().Replace("\\", "/")).Replace(@"\*", ".*").Replace(@"\?", ".") + "$");
			return r.IsMatch(name.ToLower().Replace("\\", "/"));
		}

		/// <summary>
		/// 条目数据类型
		/// </summary>
		public enum EntryType
		{
			/// <summary>
			/// 文件
			/// </summary>
			File = 1,

			/// <summary>
			/// 目录
			/// </summary>
			Directory = 2,

			Folder = Directory,
			DIRECTORY = Directory
		}
	}

	/// <summary>
	/// 异常
	/// </summary>
	public class IllegalMarkParamException : Exception
	{
		/// <summary>
		/// 构造方法
		/// </summary>
		public IllegalMarkParamException(string code, string msg)
			: base(msg)
		{
			this.Code = code;
			this.Msg = msg;
		}

		/// <summary>
		/// 异常编码
		/// </summary>
		public string Code { get; set; }

		/// <summary>
		/// 异常消息
		/// </summary>
		public string Msg { get; set; }
	}

	/// <summary>
	/// 用于评分文件的解释失败异常
	/// </summary>
	public class ScoringFileErrorException : Exception
	{
		/// <summary>
		/// 构造异常
		/// </summary>
		/// <param name="fn">异常文件</param>
		/// <param name="errMsg">错误消息</param>
		public ScoringFileErrorException(string fn, string errMsg)
			:base(errMsg)
		{
			this.FileName = fn;
			this.ErrMsg = errMsg;
		}

		/// <summary>
		/// 绑定的异常文件
		/// </summary>
		public string FileName { get; set; }

		/// <summary>
		/// 错误消息
		/// </summary>
		public string ErrMsg { get; set; }
	}
}
