/*
 * Holds a generic ordered tree whose nodes each carry a string id, a data value, an ordered child
 * list and a link to their parent, and turns it to and from JSON with Json.NET. Only the id, data
 * and child list are opted in for serialization, so parent links never appear in the text;
 * ParseFromString rebuilds them with BindParent after reading. Position properties such as Depth,
 * BranchIndex, Previous, Next, First and Last are worked out on each read, either by walking
 * Parent links or by searching the parent's child list, so they stay current after any insert or
 * remove. Searches flatten the tree with AllNodes in depth-first pre-order and take the first
 * match. The insert and add methods set the node's Parent as they place it in a list, which keeps
 * both directions of the link in step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using SYNETOR.QB.DomainModel.Exception;
using Newtonsoft.Json;

namespace SYNETOR.QB.DomainModel
{
    /// <summary>
    /// 树节点
    /// </summary>
    /// <typeparam name="T"></typeparam>
    [JsonObject(MemberSerialization.OptIn)]
    public sealed class NodeTree<T>
    {
        /// <summary>
        /// 树类型标识，根节点的sid必须为此值
        /// </summary>
        public const string TreeRootSid = "FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFF";

        /// <summary>
        /// 节点标识
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Sid { get; set; }
        /// <summary>
        /// 节点数据
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public T Data { get; set; }
        /// <summary>
        /// 父节点
        /// </summary>
        public NodeTree<T> Parent { get; private set; }
        /// <summary>
        /// 子节点
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        private List<NodeTree<T>> _children;
        /// <summary>
        /// Returns the live backing list, not a copy. It stays null until the first AddChild, and
        /// because the field is opt-in with nulls ignored, such leaves are written to JSON with no
        /// children field at all.
        /// </summary>
        public IList<NodeTree<T>> Children
        {
            get
            {
                return this._children;
            }
        }
        /// <summary>
        /// 新建一棵树
        /// </summary>
        /// <returns></returns>
        public static NodeTree<T> NewTree()
        {
            // The root gets the fixed TreeRootSid id, default(T) data and no child list. IsRoot
            // and Depth still decide rootness by a null Parent, not by this id.
            return new NodeTree<T>() {Sid = TreeRootSid};
        }

        /// <summary>
        /// 新建一个树节点
        /// </summary>
        /// <param name="o"></param>
        /// <param name="nodeSid"> </param>
        /// <returns></returns>
        public static NodeTree<T> NewNode(T o, string nodeSid = null)
        {
            //生成节点
            NodeTree<T> newNode = new NodeTree<T>() { Data = o };
            //生成新节点的sid
            if(string.IsNullOrWhiteSpace(nodeSid))
            {
                // A null, empty or whitespace-only id is replaced by a new one from
                // BaseEntity.NewGuidStr. Any other value is used as given, with no check that it
                // is unique in the tree.
                newNode.Sid = SYNETOR.QB.DomainModel.Entity.BaseEntity.NewGuidStr();
            }
            else
            {
                newNode.Sid = nodeSid;
            }
            return newNode;
        }

        /// <summary>
        /// 转为字符串
        /// </summary>
        /// <returns></returns>
        public string ConverToString()
        {
            // Writes only the opted-in members, Sid, Data and the child list, recursing through
            // every descendant; null values are left out.
            return JsonConvert.SerializeObject(this);
        }

        /// <summary>
        /// 从字符串解析
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static NodeTree<T> ParseFromString(string str = null)
        {
            // A null or empty string gives a fresh empty tree from NewTree rather than an error.
            if(string.IsNullOrEmpty(str))
            {
                return NewTree();
            }
            NodeTree<T> nodeTree = JsonConvert.DeserializeObject<NodeTree<T>>(str);
            // Deserialization leaves every Parent null because Parent is not serialized. Without
            // this step every node would report IsRoot and a Depth of 0.
            nodeTree.BindParent();
            return nodeTree;
        }

        /// <summary>
        /// 获取树节点的层级深度
        /// </summary>
        public int Depth
        {
            get
            {
                // Counts Parent steps up to the node that has no parent: a root gives 0, a child
                // of the root gives 1, and its child gives 2.
                int depth = 0;
                NodeTree<T> node = this;
                while (!node.IsRoot)
                {
                    depth++;
                    node = node.Parent;
                }
                return depth;
            }
        }

        /// <summary>
        /// 获取树节点在所在分支中的位置
        /// </summary>
        public int BranchIndex
        {
            get
            {
                if (this.Parent == null)
                    return 0;
                // Finds this node by reference in the parent's list, since the class does not
                // override Equals, and returns its zero-based slot. A root gets 0 from the check
                // above.
                return this.Parent._children.IndexOf(this);
            }
        }

        /// <summary>
        /// 获取树节点所在分支的分子总数
        /// </summary>
        public int BranchCount
        {
            get
            {
                // A root counts as 0 here, not as a branch of one.
                if (this.Parent == null)
                    return 0;
                return this.Parent._children.Count;
            }
        }

        /// <summary>
        /// 前一个树节点
        /// </summary>
        public NodeTree<T> Previous
        {
            get
            {
                if (this.Parent == null)
                    return null;

                int index = this.Parent._children.IndexOf(this);
                // Index 0 is the first slot of the branch, so there is no earlier sibling.
                if (index != 0)
                    return this.Parent._children[index - 1];
                return null;
            }
        }

        /// <summary>
        /// 后一个树节点
        /// </summary>
        public NodeTree<T> Next
        {
            get
            {
                if (this.Parent == null)
                    return null;

                int index = this.Parent._children.IndexOf(this);
                // The last slot has no following sibling; any other slot returns the sibling at
                // index + 1.
                if (index != this.Parent._children.Count - 1)
                    return this.Parent._children[index + 1];
                return null;
            }
        }

        /// <summary>
        /// 获取此节点的根节点
        /// </summary>
        public NodeTree<T> Root
        {
            get
            {
                NodeTree<T> node = this;
                // Climbs Parent links until one is null, so a freshly made node with no parent is
                // its own root.
                while (node.Parent != null)
                {
                    node = node.Parent;
                }
                return node;
            }
        }
        /// <summary>
        /// 所在分支的第一个节点
        /// </summary>
        public NodeTree<T> First
        {
            get
            {
                // For a root the node itself stands as both the first and the last of its branch.
                return Parent == null ? this : Parent._children[0];
            }
        }
        /// <summary>
        /// 所在分支的最后一个节点
        /// </summary>
        public NodeTree<T> Last
        {
            get
            {
                return Parent == null ? this : Parent._children[Parent._children.Count - 1];
            }
        }
        /// <summary>
        /// 是否有前一个节点
        /// </summary>
        public bool HasPrevious
        {
            get
            {
                return this.Previous != null;
            }
        }

        /// <summary>
        /// 是否有后一个节点
        /// </summary>
        public bool HasNext
        {
            get
            {
                return this.Next != null;
            }
        }

        /// <summary>
        /// 是否有子节点
        /// </summary>
        public bool HasChild
        {
            get
            {
                // A null list and an empty list both mean no children; a list can become empty
                // after a Remove.
                return this._children != null && this._children.Count > 0;
            }
        }

        /// <summary>
        /// 此节点是否当前分支的第一个节点
        /// </summary>
        public bool IsFirst
        {
            get
            {
                // A root has no Previous and no Next, so it counts as both first and last.
                return this.Previous == null;
            }
        }

        /// <summary>
        /// 此节点是否当前分支的最后一个节点
        /// </summary>
        public bool IsLast
        {
            get
            {
                return this.Next == null;
            }
        }

        /// <summary>
        /// 此节点是否为根节点
        /// </summary>
        public bool IsRoot
        {
            get
            {
                return this.Parent == null;
            }
        }

        /// <summary>
        /// 返回当前<see cref="SYNETOR.QB.DomainModel.NodeTree" />所有节点的列表
        /// </summary>
        /// <returns></returns>
        public IList<NodeTree<T>> AllNodes()
        {
            // Builds a new list on each call by a recursive pre-order walk: the node itself first,
            // then each child's subtree in list order. Called on an inner node, it covers only
            // that subtree.
            List<NodeTree<T>> nodes = new List<NodeTree<T>>();
            AllNodes(this, nodes);
            return nodes;
        }
        private void AllNodes(NodeTree<T> node, List<NodeTree<T>> list)
        {
            list.Add(node);
            if (node._children != null)
                foreach (NodeTree<T> childNode in node._children)
                    AllNodes(childNode, list);
        }

        /// <summary>
        /// 查找指定序列号的树节点
        /// </summary>
        /// <param name="nodeSid"></param>
        /// <returns></returns>
        public NodeTree<T> FindNode(string nodeSid)
        {
            // Pre-order scan, so with duplicate ids the match nearest the top and furthest left
            // wins. A null id matches a node whose Sid is null, and null is returned when nothing
            // matches.
            return AllNodes().FirstOrDefault(x => x.Sid == nodeSid);
        }

        /// <summary>
        /// 查找满足特定数据条件的树节点
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        public NodeTree<T> FindNode(Func<T, bool> predicate)
        {
            // The predicate also receives the root's Data, which is default(T) for a tree made by
            // NewTree, so it has to accept that value.
            return AllNodes().FirstOrDefault(x => predicate(x.Data));
        }

        /// <summary>
        /// 查找从根结点开始的节点索引路径对应的节点
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public NodeTree<T> FindNode(params int[] index)
        {
            if (!this.IsRoot)
                throw new InvalidOperationException("只能在根节点执行此操作");

            // Each number is a zero-based child index, taken level by level from the root. The
            // path (1, 0) reaches the first child of the root's second child, an empty path
            // returns the root, and an index out of range throws from the list.
            NodeTree<T> result = this;
            foreach (int i in index)
            {
                result = result._children[i];
            }
            return result;
        }

        /// <summary>
        /// 查询此树内是否包含指定的树节点
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool Contains(NodeTree<T> item)
        {
            // List.Contains falls back to reference equality here, so only the very same node
            // object counts, not another node with the same Sid.
            return AllNodes().Contains(item);
        }

        /// <summary>
        /// 绑定节点的父节点关系
        /// 只能在根节点执行此操作
        /// </summary>
        public void BindParent()
        {
            if (this._children == null)
                return;

            // Recurses through the subtree and points each child's Parent at the node whose list
            // holds it; a null child list ends that branch.
            foreach (NodeTree<T> childNode in this._children)
            {
                childNode.Parent = this;
                childNode.BindParent();
            }
        }
        /// <summary>
        /// 在之前位置插入一个新的树节点
        /// 此节点不能是根节点
        /// </summary>
        /// <param name="o"></param>
        /// <param name="nodeSid"> </param>
        public NodeTree<T> InsertPrevious(T o, string nodeSid = null)
        {
            if (this.IsRoot)
                throw new InvalidOperationException("不能在根节点执行InsertPrevious操作");

            NodeTree<T> newNode = NewNode(o,nodeSid);
            newNode.Parent = this.Parent;
            // BranchIndex is read before the insert, so the new node takes this node's slot and
            // this node moves one place right. With X calling, [A, X, B] becomes [A, N, X, B].
            this.Parent._children.Insert(BranchIndex, newNode);
            return newNode;
        }
        /// <summary>
        /// 在之后位置插入一个新的树节点
        /// 此节点不能是根节点
        /// </summary>
        /// <param name="o"></param>
        /// <param name="nodeSid"> </param>
        public NodeTree<T> InsertNext(T o, string nodeSid = null)
        {
            if (this.IsRoot)
                throw new InvalidOperationException("不能在根节点执行InsertNext操作");

            NodeTree<T> newNode = NewNode(o,nodeSid);
            newNode.Parent = this.Parent;
            // Index + 1 puts the new node directly after this one. At the end of the branch the
            // index equals Count, which List.Insert accepts as an append.
            this.Parent._children.Insert(BranchIndex + 1, newNode);
            return newNode;
        }
        /// <summary>
        /// 在同级末尾添加一个新的树节点
        /// 此节点不能是根节点
        /// </summary>
        /// <param name="o"></param>
        /// <param name="nodeSid"> </param>
        public NodeTree<T> Add(T o, string nodeSid = null)
        {
            if (this.IsRoot)
                throw new InvalidOperationException("不能在根节点执行Add操作");

            NodeTree<T> newNode = NewNode(o,nodeSid);
            newNode.Parent = this.Parent;
            // Appends to this node's own sibling list, that is, to the parent's children, not to
            // this node's children.
            this.Parent._children.Add(newNode);
            return newNode;
        }
        /// <summary>
        /// 在子节点末尾添加一个新的树节点
        /// </summary>
        /// <param name="o"></param>
        /// <param name="nodeSid"> </param>
        public NodeTree<T> AddChild(T o, string nodeSid = null)
        {
            // The child list is created on first use, which is why every reader of _children
            // checks it for null.
            if (this._children == null)
                this._children = new List<NodeTree<T>>();

            NodeTree<T> newNode = NewNode(o,nodeSid);
            newNode.Parent = this;
            this._children.Add(newNode);
            return newNode;
        }
        /// <summary>
        /// 移除一个树节点
        /// 此节点不能是根节点
        /// </summary>
        /// <param name="nodeSid"></param>
        /// <returns></returns>
        public void Remove(string nodeSid)
        {
            // Searches from this node downward and does nothing when no node matches. When the
            // match is a root, the static Remove throws.
            var node = FindNode(nodeSid);
            if (node != null)
            {
                Remove(node);
            }

        }
        /// <summary>
        /// 在之前位置插入一个树节点，原所在分支的节点将列于其后
        /// 此节点不能是根节点
        /// </summary>
        /// <param name="node"></param>
        public void InsertPrevious(NodeTree<T> node)
        {
            if (this.IsRoot)
                throw new InvalidOperationException("不能在根节点执行InsertPrevious操作");

            // The node is not taken out of any list it already sits in. A node being moved has to
            // be removed first, as NodeTreeModifier does, or it would be listed in two places.
            node.Parent = this.Parent;
            this.Parent._children.Insert(BranchIndex, node);
        }
        /// <summary>
        /// 在之后位置插入一个树节点，原所在分支的节点将列于其前
        /// 此节点不能是根节点
        /// </summary>
        /// <param name="node"></param>
        public void InsertNext(NodeTree<T> node)
        {
            if (this.IsRoot)
                throw new InvalidOperationException("不能在根节点执行InsertNext操作");

            node.Parent = this.Parent;
            this.Parent._children.Insert(this.BranchIndex + 1, node);
        }
        /// <summary>
        /// 在同级末尾添加一个树节点，原所在分支的节点将列于其前
        /// 此节点不能是根节点
        /// </summary>
        /// <param name="node"></param>
        public void Add(NodeTree<T> node)
        {
            if (this.IsRoot)
                throw new InvalidOperationException("不能在根节点执行Add操作");

            node.Parent = this.Parent;
            this.Parent._children.Add(node);
        }
        /// <summary>
        /// 在子节点末尾添加一个树节点，原所在分支的节点将列于其前
        /// </summary>
        /// <param name="node"></param>
        public void AddChild(NodeTree<T> node)
        {
            if (this._children == null)
                this._children = new List<NodeTree<T>>();

            // Same rule as the other inserts that take a node: the caller detaches the node
            // beforehand.
            node.Parent = this;
            this._children.Add(node);
        }

        /// <summary>
        /// 在所在分支中移除一个树节点
        /// 此节点不能是根节点
        /// </summary>
        /// <param name="node"></param>
        public static void Remove(NodeTree<T> node)
        {
            if (node.IsRoot)
                throw new InvalidOperationException("不能删除根结点");

            // Takes the node and its whole subtree out of its parent's list by reference. The
            // node's Parent link is left unchanged, and the insert methods overwrite it when the
            // node is placed again.
            node.Parent._children.Remove(node);
        }
    }
}
