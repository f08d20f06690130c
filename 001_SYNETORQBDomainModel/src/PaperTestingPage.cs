/*
 * Describes one page of a testing paper: its section and part Sids, its sequence numbers, its
 * static content and its interactions.
 */
using SYNETOR.QB.DomainModel.Entity;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace SYNETOR.QB.DomainModel
{
	public class PaperTestingPage
	{
		public string Sid { get; set; }

		/// <summary>
		/// 页码
		/// </summary>
		public int SeqInSection { get; set; }
		public int Seq { get; set; }

		public string PartSid { get; set; }

		public string SectionSid { get; set; }

		/// <summary>
		/// 交互静态内容（由作答者所拿到的内容表达形式，达不到仅仅下载试卷后即可使用的水平）
		/// </summary>
		public string Content { get; set; }

		/// <summary>
		/// The sorted list is created on first access and keeps interactions ordered by their int
		/// key; adding a key that is already present throws.
		/// </summary>
		private Lazy<SortedList<int, Interaction>> _interactions = new Lazy<SortedList<int, Interaction>>(() => new SortedList<int, Interaction>());
		public SortedList<int, Interaction> Interactions
		{
			get
			{
				return _interactions.Value;
			}
		}
	}
}
