/*
 * Defines the rules and the string form for tree-valued extended attributes, and the Node tree
 * those values hold. A value is a list of root nodes. Its compressed string lists every
 * root-to-leaf path, with each node's text followed by InnerSplitor and each path followed by
 * OutterSplitor. With the defaults, A→B and A→C become "A\nB\n#A\nC\n#". Parsing builds one
 * separate chain per path, so shared prefixes become separate roots. VerifyValue compares the tree
 * level by level against TreeRef using node text. Each Node keeps its Parent in step with its
 * Childs collection through a change handler.
 */
namespace SYNETOR.QB.DomainModel
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Linq;
	using System.Text;

	/// <summary>
	///     树扩展属性类型
	/// </summary>
	public sealed class ExtTreeType : IExtType, ICloneable
	{

		private string outterSplitor = DefaultOuterSplitor;

		private string innerSplitor = DefaultInnnerSplitor;

		/// <summary>
		///     属性名称
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		///     缩略名（允许定制）
		/// </summary>
		public string[] Thumbnails { get; set; }

		/// <summary>
		///     是否允许多选
		/// </summary>
		public bool AllowMulti { get; set; }

		/// <summary>
		///     外部分隔符,最外层节点之间使用分割.
		/// </summary>
		public string OutterSplitor
		{
			get
			{
				return outterSplitor;
			}
			set
			{
				outterSplitor = value;
			}
		}

		/// <summary>
		///     内部分隔符,节点内部层级之间使用.如果未空表示关闭支持节点层级的属性值
		/// </summary>
		public string InnerSplitor
		{
			get
			{
				return innerSplitor;
			}
			set
			{
				innerSplitor = value;
			}
		}

		/// <summary>
		///     树参照
		/// </summary>
		public IList<ExtTreeValue.Node> TreeRef { get; set; }

		/// <summary>
		/// Path-to-node lookup that is read and filled by the three-argument AddToVal. It is
		/// cleared in the finally block after every parse attempt.
		/// </summary>
		private readonly List<KeyValuePair<string, ExtTreeValue.Node>> _tempNodesMap = new List<KeyValuePair<string, ExtTreeValue.Node>>();

		#region Constructor

		public ExtTreeType()
			: this(null)
		{
		}

		/// <summary>
		///     构造方法
		/// </summary>
		/// <param name="name">属性名称</param>
		public ExtTreeType(string name)
		{
			Name = name;
		}

		#endregion
		public string Type
		{
			get
			{
				return "树";
			}
		}

		public string GetPrompt()
		{
			return string.Empty;
		}
		/// <summary>
		///     功能扩展属性值的字符串压缩形式
		/// </summary>
		public string CompressValueToString(ExtTreeValue value)
		{
			// A null or empty value gives "", which TryGenerateValueFromCompressString turns back
			// into an empty value.
			if (IsValueEmpty(value))
				return string.Empty;

			IEnumerable<ExtTreeValue.Node> leafNodes = GetLeafNodes(value.InnerValue);
			var builder = new StringBuilder(256);
			// Only leaves are written out. Each leaf's path already includes all of its ancestors,
			// so inner nodes are implied by it.
			foreach (var node in leafNodes)
			{
				builder.Append(GetNodePath(node));
				builder.Append(OutterSplitor);
			}

			return builder.ToString();
		}

		/// <summary>
		///     生成/得到一个空值对象
		/// </summary>
		/// <returns>空属性值</returns>
		public ExtTreeValue CreateEmptyValue()
		{
			return new ExtTreeValue();
		}

		/// <summary>
		///     扩展属性是否是空值
		/// </summary>
		/// <param name="value">扩展属性值</param>
		/// <returns>如果是返回false,否则返回true</returns>
		public bool IsValueEmpty(ExtTreeValue value)
		{
			return value == null || value.InnerValue == null || value.InnerValue.Count == 0;
		}

		/// <summary>
		///     校验属性值是否有效
		/// </summary>
		/// <param name="value"></param>
		/// <param name="verifyMsg">
		///     不合法的提示信息
		/// </param>
		/// <returns>如果校验通过返回true,否则返回false</returns>
		public bool VerifyValue(ExtTreeValue value, out string verifyMsg)
		{
			verifyMsg = string.Empty;

			# region 检查是否超出树参照

			// When TreeRef is null or empty this check is skipped and any tree passes. When it has
			// entries, value must not be null, because its InnerValue is read.
			if (TreeRef != null && TreeRef.Count > 0)
			{
				if (!IsInNodes(value.InnerValue, TreeRef))
				{
					verifyMsg = "属性值含有非匹配参照的节点!";
					return false;
				}
			}
			#endregion


			return true;
		}

		/// <summary>
		///     深度复制
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			var result = new ExtTreeType(Name)
							 {
								 AllowMulti = AllowMulti,
								 OutterSplitor = OutterSplitor,
								 InnerSplitor = InnerSplitor
							 };

			result.Thumbnails = Thumbnails == null ? null : Thumbnails.ToArray<string>();
			// The reference nodes are deep-cloned, so changing the clone's TreeRef leaves this
			// type's tree unchanged.
			result.TreeRef = TreeRef == null ? null : new List<ExtTreeValue.Node>(TreeRef.Select(x => x.Clone()));

			return result;
		}

		/// <summary>
		///     由字符串尝试解析并校验生成树属性值对象
		/// </summary>
		/// <param name="str"></param>
		/// <param name="verifyMsg">不合法的提示信息</param>
		/// <returns>成功返回true,失败返回false</returns>
		public bool VerifyString(string str, out string verifyMsg)
		{
			verifyMsg = string.Empty;
			ExtTreeValue val = null;
			if (!TryGenerateValueFromCompressString(str, out val))
			{
				verifyMsg = "无法识别的字符格式";
				return false;
			}

			return VerifyValue(val, out verifyMsg);
		}

		/// <summary>
		///     尝试识别压缩字符生成扩展值对象
		/// </summary>
		/// <param name="valueCompressString">属性值压缩字符</param>
		/// <param name="value">生成的扩展属性值</param>
		/// <returns>失败返回null</returns>
		public bool TryGenerateValueFromCompressString(string valueCompressString, out ExtTreeValue value)
		{
			value = null;
			if (valueCompressString == null)
				return false;

			if (valueCompressString.Length == 0)
			{
				value = CreateEmptyValue();
				return true;
			}

			// RemoveEmptyEntries drops empty pieces, such as the one left after the trailing
			// OutterSplitor.
			string[] nodeInfos = valueCompressString.Split(new[] { OutterSplitor },
				StringSplitOptions.RemoveEmptyEntries);


			var tmpVal = new ExtTreeValue();
			if (nodeInfos.Length > 0)
			{
				// A segment made only of InnerSplitor text has no parts, so First inside AddToVal
				// throws and the catch returns false.
				try
				{
					foreach (var nodeInfo in nodeInfos)
					{
						AddToVal(tmpVal.InnerValue, nodeInfo);
					}
				}
				catch
				{
					return false;
				}
				finally
				{
					// Runs on both success and failure, so the scratch map never keeps entries
					// from one parse into the next.
					_tempNodesMap.Clear();
				}
			}
			else
			{
				// Reached when the string is not empty but splits into no pieces, as "##" does.
				// The whole string is then stored as the text of a single root node.
				tmpVal.InnerValue.Add(new ExtTreeValue.Node { InnerValue = valueCompressString });
			}

			value = tmpVal;
			return true;
		}

		/// <summary>
		/// 比较两个值：返回0表示相等，大于0表示第一个值大于第二个值，小于0表示第一个值小于第二个值
		/// </summary>
		/// <param name="v1"></param>
		/// <param name="v2"></param>
		/// <returns></returns>
		public int CompareTwoValue(ExtTreeValue v1, ExtTreeValue v2)
		{
			// Values are ordered by the ordinal order of their compressed strings. Trees with the
			// same leaf paths in the same order compare as 0.
			var arr1 = CompressValueToString(v1);
			var arr2 = CompressValueToString(v2);

			return string.Compare(arr1, arr2, StringComparison.Ordinal);
		}

		/// <summary>
		///     获取属性值的节点路径表示集合，这些节点路径是从跟节点到叶子节点（树最大深度）
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public IEnumerable<string> GetValueNodePaths(ExtTreeValue value)
		{
			if (IsValueEmpty(value))
				return Enumerable.Empty<string>();
			return GetLeafNodes(value.InnerValue)
				.Select(avn => GetNodePath(avn));
		}

		/// <summary>
		///     获取扩展属性类型下的树参照节点路径集合，这些节点路径是从根节点到叶子节点（树的最大深度）
		/// </summary>
		/// <remarks>如果TreeRef为null或者Count为0返回的是一个空集合</remarks>
		/// <returns></returns>
		public IEnumerable<string> GetDomainNodePaths()
		{
			if (TreeRef == null || TreeRef.Count == 0)
				return Enumerable.Empty<string>();

			return GetLeafNodes(TreeRef)
				.Select(avn => GetNodePath(avn));
		}

		public string GetNodePath(ExtTreeValue.Node node)
		{
			// Recurses up through Parent, so the root's text comes first. Root nodes have no
			// Parent, so the recursion stops there. For C under B under A this gives "A\nB\nC\n"
			// with the default separator.
			var currentPath = (node.InnerValue ?? string.Empty) + innerSplitor;
			if (node.Parent != null)
			{
				currentPath = GetNodePath(node.Parent) + currentPath;
			}
			return currentPath;
		}

		/// <summary>
		///     从字符串解析一个值对象
		/// </summary>
		/// <param name="str">解析的字符str</param>
		/// <param name="verify">是否校验，默认不校验</param>
		/// <returns>解析的值对象</returns>
		public IExtValue ParseValueFromString(string str, bool verify = false)
		{
			ExtTreeValue val = null;
			bool succ = TryGenerateValueFromCompressString(str, out val);
			if (succ && verify)
			{
				string verifyMsg = null;
				if (!VerifyValue(val, out verifyMsg))
				{
					val = null;
				}
			}
			return val;
		}

		# region Private

		/// <summary>
		///     获取属性值下的叶子节点，如果属性值有效但是树深度为0默认返回自身
		/// </summary>
		/// <param name="nodes"></param>
		/// <returns></returns>
		private static IEnumerable<ExtTreeValue.Node> GetLeafNodes(IEnumerable<ExtTreeValue.Node> nodes)
		{
			// Walks depth-first and lazily. A node with no children counts as its own leaf, and
			// leaves come out in left-to-right order.
			foreach (var node in nodes)
			{
				if (node.Childs.Count == 0)
				{
					yield return node;
					continue;
				}
				foreach (var avn in GetLeafNodes(node.Childs))
				{
					yield return avn;
				}
			}
		}

		private void AddToVal(ICollection<ExtTreeValue.Node> val, string nodePath)
		{
			// The first part becomes a new root and each later part becomes the only child of the
			// one before. "A\nB\nC" adds the chain A→B→C even if a root A already exists.
			var nodePaths = nodePath.Split(new[] { InnerSplitor }, StringSplitOptions.RemoveEmptyEntries).ToList();

			var newNode = new ExtTreeValue.Node(nodePaths.First());
			nodePaths.RemoveAt(0);

			var tempNode = newNode;
			while (nodePaths.Count > 0)
			{
				var node = new ExtTreeValue.Node(nodePaths.First());
				tempNode.Childs.Add(node);
				tempNode = node;
				nodePaths.RemoveAt(0);
			}

			val.Add(newNode);
		}
		/// <summary>
		/// Looks up the growing path in _tempNodesMap and reuses the node found there. Otherwise it
		/// creates a node and attaches it under the node stored for the previous path, or as a
		/// root. It then recurses on the remaining parts with the extended path.
		/// </summary>
		private void AddToVal(ICollection<ExtTreeValue.Node> val, string nodePath, ref string prevPath)
		{
			var nodePaths = nodePath.Split(new[] { InnerSplitor }, StringSplitOptions.RemoveEmptyEntries);
			var pk = prevPath;
			if (prevPath.Length > 0)
				prevPath += InnerSplitor;

			prevPath += nodePaths.First();

			ExtTreeValue.Node parentNode = null;
			var tempString = prevPath;
			var result = _tempNodesMap.SingleOrDefault(x => x.Key == tempString);
			ExtTreeValue.Node node;
			bool needAddToVal;

			if (!result.Equals(default(KeyValuePair<string, ExtTreeValue.Node>)))
			{
				result = _tempNodesMap.SingleOrDefault(x => x.Key == tempString);
				node = result.Value;
				needAddToVal = false;
			}
			else
			{
				node = new ExtTreeValue.Node
				{
					InnerValue = nodePaths.First()
				};
				needAddToVal = true;
			}

			if (_tempNodesMap.Count > 0)
			{
				var kv = _tempNodesMap.FirstOrDefault(x => x.Key == pk);
				if (!kv.Equals(default(KeyValuePair<string, ExtTreeValue.Node>)))
				{
					parentNode = kv.Value;
				}
			}
			var key = prevPath;
			if (_tempNodesMap.SingleOrDefault(x => x.Key == key).Equals(default(KeyValuePair<string, ExtTreeValue.Node>)))
			{
				_tempNodesMap.Add(new KeyValuePair<string, ExtTreeValue.Node>(prevPath, node));
			}
			if (needAddToVal)
			{
				if (parentNode != null)
					parentNode.Childs.Add(node);
				else
					val.Add(node);
			}
			if (nodePaths.Length > 1)
			{
				AddToVal(val, string.Join(InnerSplitor, nodePaths.Skip(1).ToArray()), ref prevPath);
			}
		}

		/// <summary>
		///     属性值是否有超过叶子节点的节点
		/// </summary>
		/// <param name="nodes"></param>
		/// <returns></returns>
		private static bool NotOnlyLeafNodes(ICollection<ExtTreeValue.Node> nodes)
		{
			if (nodes.Count > 0)
				return true;

			foreach (var n in nodes)
			{
				if (NotOnlyLeafNodes(n.Childs))
					return true;
			}
			return false;
		}

		private static bool IsNodeEQ(ExtTreeValue.Node node1, ExtTreeValue.Node node2)
		{
			// Nodes are equal when their text matches ordinally; two null texts count as equal.
			return string.CompareOrdinal(node1.InnerValue, node2.InnerValue) == 0;
		}

		private static bool IsInNodes(ICollection<ExtTreeValue.Node> iNodes, ICollection<ExtTreeValue.Node> eNodes)
		{
			// Every node in iNodes must match a reference node by text. Its children are then
			// checked against the children of the first reference node that matches. A→B passes
			// against a reference A→{B,C}; A→D fails.
			bool result = iNodes.Count(x => eNodes.Count(y => IsNodeEQ(x, y)) > 0) == iNodes.Count;
			if (result)
			{
				foreach (var node in iNodes)
				{
					result = result && IsInNodes(node.Childs, eNodes.First(x => IsNodeEQ(x, node)).Childs);
					if (!result)
						break;
				}
			}

			return result;
		}

		#endregion

		public const string DefaultOuterSplitor = "#";

		public const string DefaultInnnerSplitor = "\n";
	}

	/// <summary>
	///     树扩展属性值
	/// </summary>
	public sealed class ExtTreeValue : IExtValue
	{
		/// <summary>
		///     内部值
		/// </summary>
		public IList<Node> InnerValue { get; private set; }

		/// <summary>
		///     构造方法
		/// </summary>
		public ExtTreeValue()
		{
			InnerValue = new List<Node>();
		}

		#region Implementation of IExtValue

		/// <summary>
		///     深度复制一个实例
		/// </summary>
		/// <returns>返回一个对象的实例</returns>
		public ExtTreeValue Clone()
		{
			// Each root is cloned together with its whole subtree, so the copy shares no nodes
			// with the original.
			var result = new ExtTreeValue();

			foreach (var avn in InnerValue)
			{
				result.InnerValue.Add(avn.Clone());
			}

			return result;
		}

		#endregion

		/// <summary>
		///     树节点
		/// </summary>
		public sealed class Node
		{

			#region Constructor

			/// <summary>
			///     构造方法
			/// </summary>
			public Node(string innerValue, IEnumerable<Node> nodeChilds)
			{
				InnerValue = innerValue;
				// The constructor that takes a list of items raises no change event, so children
				// passed in here do not get their Parent set. Only children added later through
				// Childs do.
				var observerableCollection = new ObservableCollection<Node>(nodeChilds);
				observerableCollection.CollectionChanged += Childs_CollectionChanged;
				Childs = observerableCollection;
			}

			/// <summary>
			///     构造方法
			/// </summary>
			/// <param name="innerValue"></param>
			public Node(string innerValue)
				: this(innerValue, Enumerable.Empty<Node>())
			{
			}

			/// <summary>
			///     构造方法
			/// </summary>
			public Node()
				: this(null)
			{
			}

			#endregion

			private void Childs_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
			{
				// Setting Parent to this also removes the item from its previous parent's Childs
				// through FixupParent, so adding a node to a new parent moves it.
				if (e.NewItems != null)
				{
					foreach (Node item in e.NewItems)
					{
						item.Parent = this;
					}
				}

				if (e.OldItems != null)
				{
					foreach (Node item in e.OldItems)
					{
						// When a node moves, its old parent receives the removal after Parent
						// already points to the new parent. This check keeps that new link in
						// place.
						if (ReferenceEquals(item.Parent, this))
						{
							item.Parent = null;
						}
					}
				}

				synchronousSchemaLessData();
			}


			private void synchronousSchemaLessData()
			{
				// Keeps a "Childs" entry that points to the live child collection. It is created
				// on the first child change, so before that SchemaLessData stays null.
				// JsonExtensionData writes its entries out as extra JSON properties.
				if (SchemaLessData == null)
					SchemaLessData = new Dictionary<string, object>();

				if (SchemaLessData.ContainsKey("Childs"))
					SchemaLessData["Childs"] = Childs;
				else
					SchemaLessData.Add("Childs", Childs);
			}

			private void FixupParent(Node previousValue)
			{
				if (previousValue != null)
				{
					// We are disconnecting from the previous related object because it may not be uppotted by the target (no back reference)
					if (previousValue.Childs.Contains(this))
					{
						previousValue.Childs.Remove(this);
					}
				}
			}

			#region Implementation of IExtValue

			/// <summary>
			///     深度复制一个实例
			/// </summary>
			/// <returns>返回一个对象的实例</returns>
			public Node Clone()
			{
				// Children are added through Childs, so the change handler sets their Parent to
				// the copy.
				var result = new Node
								 {
									 InnerValue = InnerValue
								 };
				foreach (var avn in Childs)
				{
					result.Childs.Add(avn.Clone());
				}

				return result;
			}

			#endregion
			[Newtonsoft.Json.JsonExtensionData]
			public IDictionary<string, object> SchemaLessData { get; set; }

			// We are excluding the Parent property from JSONserialization in order to avaid circular dependency
			[Newtonsoft.Json.JsonIgnore]
			public Node Parent
			{
				get { return _parent; }
				private set
				{
					// Fixup runs only when the parent actually changes. Setting the same parent
					// again does nothing.
					if (!ReferenceEquals(_parent, value))
					{
						var previousValue = _parent;
						_parent = value;
						FixupParent(previousValue);
					}
				}
			}

			/// <summary>
			///     内部值
			/// </summary>
			public string InnerValue { get; set; }

			/// <summary>
			///     子节点
			/// </summary>
			public ICollection<Node> Childs { get; private set; }

			private Node _parent;
		}
	}
}
