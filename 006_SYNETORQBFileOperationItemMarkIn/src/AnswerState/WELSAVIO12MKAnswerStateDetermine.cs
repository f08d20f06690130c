using System;
using System.Collections.Generic;
using System.Xml;

namespace SYNETOR.QB.FileOperationItem.Mark.Interface.AnswerState
{
	/// <summary>
	/// 判定题目是否完成的信息
	/// </summary>
	public class WELSAVIO12MKAnswerStateDetermine
	{
		/// <summary>
		/// 题目答题是否完成的条目
		/// </summary>
		public List<Entry> Entries = new List<Entry>();

		/// <summary>
		/// 答题是否完成的条目
		/// </summary>
		public class Entry
		{
			/// <summary>
			/// 条目
			/// </summary>
			public string Value;

			/// <summary>
			/// 条目类型
			/// </summary>
			public EntryValueType ValueType;

			/// <summary>
			/// 条目构造
			/// </summary>
			public Entry()
			{
			}

			/// <summary>
			/// 条目构造
			/// </summary>
			/// <param name="value">条目</param>
			/// <param name="valueType">条目类型</param>
			public Entry(string value, EntryValueType valueType)
			{
				Value = value;
				ValueType = valueType;
			}
		}

		/// <summary>
		/// 条目类型
		/// </summary>
		public enum EntryValueType
		{
			/// <summary>
			/// 文件
			/// </summary>
			File = 1,

			/// <summary>
			/// 目录
			/// </summary>
			Directory = 2
		}

		/// <summary>
		/// 转换为int
		/// </summary>
		/// <param name="valueType">条目类型</param>
		/// <returns>int</returns>
		public static int ConvertToInteger_EntryValueType(EntryValueType valueType)
		{
			return (int)valueType;
		}

		/// <summary>
		/// 由int转换为条目类型
		/// </summary>
		/// <param name="valueType">条目类型</param>
		/// <returns>条目类型</returns>
		public static EntryValueType ConvertFromInteger_EntryValueType(int valueType)
		{
			return (EntryValueType)valueType;
		}

		/// <summary>
		/// 保存到xml
		/// </summary>
		/// <param name="obj">题目答题是否完成的判定信息</param>
		/// <returns>xml</returns>
		public static string SaveToXML(WELSAVIO12MKAnswerStateDetermine obj)
		{
			XmlDocument xmlDocument = new XmlDocument();
			XmlNode rootNode = xmlDocument.CreateElement("MKAnswerStateDetermine");
			xmlDocument.AppendChild(rootNode);

			// 创建Entries节点
			XmlNode entriesNode = xmlDocument.CreateElement("Entries");
			rootNode.AppendChild(entriesNode);
	
			// 循环保存Entry节点
			foreach (Entry curEntry in obj.Entries)
			{
				// 创建Entry节点
				XmlNode entryNode = xmlDocument.CreateElement("Entry");

				XmlAttribute valueAttribute = xmlDocument.CreateAttribute("value");
				valueAttribute.InnerText = curEntry.Value;
				entryNode.Attributes.Append(valueAttribute);

				XmlAttribute valueTypeAttribute = xmlDocument.CreateAttribute("valueType");
				valueTypeAttribute.InnerText = ConvertToInteger_EntryValueType(curEntry.ValueType).ToString();
				entryNode.Attributes.Append(valueTypeAttribute);
		
				entriesNode.AppendChild(entryNode);
			}

			return xmlDocument.OuterXml;
		}

		/// <summary>
		/// 由xml加载
		/// </summary>
		/// <param name="xml">xml</param>
		/// <returns>题目答题是否完成的判定信息</returns>
		public static WELSAVIO12MKAnswerStateDetermine LoadFromXML(string xml)
		{
			WELSAVIO12MKAnswerStateDetermine obj     = new WELSAVIO12MKAnswerStateDetermine();

			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.LoadXml(xml);
			
			// 读取Entries管理的Entry节点
			foreach (XmlNode entryNode in xmlDocument.SelectNodes("MKAnswerStateDetermine/Entries/Entry"))
			{	
				// 添加一个Entry
				obj.AddEntry(entryNode.Attributes["value"].InnerText, Convert.ToInt32(entryNode.Attributes["valueType"].InnerText));
			}

			return obj;
		}

		/// <summary>
		/// 增加文件条目
		/// </summary>
		/// <param name="filePath">文件路径</param>
		public void AddFileEntry(string filePath)
		{
			Entries.Add(new Entry(filePath, EntryValueType.File));
		}

		/// <summary>
		/// 增加目录条目
		/// </summary>
		/// <param name="dirPath">目录路径</param>
		public void AddDirectoryEntry(string dirPath)
		{
			Entries.Add(new Entry(dirPath, EntryValueType.Directory));
		}

		/// <summary>
		/// 增加条目
		/// </summary>
		/// <param name="value">条目路径</param>
		/// <param name="valueType">条目类型</param>
		public void AddEntry(string value,int valueType)
		{
			Entries.Add(new Entry(value, (EntryValueType)valueType));
		}
	}
}
