/*
 * Applies one edit at a time, whether an add, insert, remove, move or data change, to a target
 * tree, finding nodes by id and using a reference tree of the same ids for permission checks. Each
 * public method first requires both trees to be roots. It then resolves every id involved through
 * GetNewNode, which throws a QBException if the id is missing from either tree and runs the
 * caller's checks on the matching pair of nodes. Only the target tree is changed; the reference
 * tree is only read and may be null, in which case the checks get a new node holding just the id
 * and default data. The structural work itself is done by the NodeTree insert, add and remove
 * methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SYNETOR.QB.DomainModel.Exception;

namespace SYNETOR.QB.DomainModel
{
    /// <summary>
    /// 树节点修改器
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class NodeTreeModifier<T>
    {
        /// <summary>
        /// 节点数据修改权限检测器
        /// </summary>
        /// <param name="oldNode">旧树（修改参考树）中的节点</param>
        /// <param name="newNode">新树（作为修改目标树）中的节点</param>
        public delegate void AllowModify(NodeTree<T> oldNode, NodeTree<T> newNode);

        /// <summary>
        /// 获取新树中的节点，如果节点不存在，将抛出异常，相应节点不允许进行修改
        /// </summary>
        /// <param name="newTree">新树（作为修改目标树）</param>
        /// <param name="oldTree">旧树（修改参考树）</param>
        /// <param name="nodeSid"></param>
        /// <param name="checkList">权限检测器列表</param>
        /// <returns></returns>
        private NodeTree<T> GetNewNode(NodeTree<T> newTree, NodeTree<T> oldTree, string nodeSid, IEnumerable<AllowModify> checkList)
        {
            // With no reference tree, a new node carrying only the requested id and default(T)
            // data is passed as the old node, so the checks still run.
            NodeTree<T> oldNode = oldTree == null ? NodeTree<T>.NewNode(default(T), nodeSid) : oldTree.FindNode(nodeSid);
            if (oldNode == null)
                throw new QBException(QBErrorInfoManager.GetError("{596C1E20-0C00-4346-8428-3E9B4A5F4666}", "目标节点无效", "重新加载最新数据后再进行修改"));

            // A missing id raises one error when the reference tree lacks it and a different one
            // when the target tree lacks it, so the two cases can be told apart.
            NodeTree<T> newNode = newTree.FindNode(nodeSid);
            if (newNode == null)
                throw new QBException(QBErrorInfoManager.GetError("{4118BF78-9530-4374-AF62-4D5B7946E701}", "目标节点已被删除", "重新加载最新数据后再进行修改"));

            // Checks run in list order, and only after both lookups succeed. Each check returns
            // void, so it can block the edit only by throwing.
            if (checkList != null)
                foreach (AllowModify check in checkList)
                    check(oldNode, newNode);

            return newNode;
        }

        /// <summary>
        /// 检测节点是否为根节点
        /// </summary>
        /// <param name="node"></param>
        private void RequireRootNode(NodeTree<T> node)
        {
            // Accepts only nodes with no parent, so ids are always looked up over a whole tree
            // rather than a subtree.
            if (!node.IsRoot)
                throw new QBException(QBErrorInfoManager.GetError("{7AA766BC-625E-451F-B139-E606FB7D4E3C}", "只能在根节点执行指定的操作", ""));
        }
        /// <summary>
        /// 在指定节点的子节点尾部插入一个子节点
        /// </summary>
        /// <param name="newTree"></param>
        /// <param name="oldTree"></param>
        /// <param name="nodeSid"></param>
        /// <param name="data"></param>
        /// <param name="checkList"></param>
        public void AddChild(NodeTree<T> newTree, NodeTree<T> oldTree, string nodeSid, IEnumerable<KeyValuePair<string, T>> data, IEnumerable<AllowModify> checkList)
        {
            this.RequireRootNode(newTree);
            if (oldTree != null)
                this.RequireRootNode(oldTree);

            NodeTree<T> node = this.GetNewNode(newTree, oldTree, nodeSid, checkList);
            // Each pair gives the new node's id as Key, where a blank key means a generated id,
            // and its data as Value. Children are appended in the order given.
            foreach(var r in data)
                node.AddChild(r.Value,r.Key);
        }

        /// <summary>
        /// 在指定节点的同级节点尾部插入一个节点
        /// </summary>
        /// <param name="newTree"></param>
        /// <param name="oldTree"></param>
        /// <param name="nodeSid"></param>
        /// <param name="data"></param>
        /// <param name="checkList"></param>
        public void Add(NodeTree<T> newTree, NodeTree<T> oldTree, string nodeSid,IEnumerable<KeyValuePair<string, T>> data, IEnumerable<AllowModify> checkList)
        {
            this.RequireRootNode(newTree);
            if (oldTree != null)
                this.RequireRootNode(oldTree);

            NodeTree<T> node = this.GetNewNode(newTree, oldTree, nodeSid, checkList);
            // New nodes go after the target's last sibling, in the order given. If the id names
            // the root, NodeTree.Add throws InvalidOperationException.
            foreach (var r in data)
                node.Add(r.Value, r.Key);
        }

        /// <summary>
        /// 在指定节点的前一个位置插入一个节点
        /// </summary>
        /// <param name="newTree"></param>
        /// <param name="oldTree"></param>
        /// <param name="nodeSid"></param>
        /// <param name="data"></param>
        /// <param name="checkList"></param>
        public void InsertPrevious(NodeTree<T> newTree, NodeTree<T> oldTree, string nodeSid,List<KeyValuePair<string, T>> data,IEnumerable<AllowModify> checkList)
        {
            this.RequireRootNode(newTree);
            if (oldTree != null)
                this.RequireRootNode(oldTree);

            NodeTree<T> node = this.GetNewNode(newTree, oldTree, nodeSid, checkList);
            // Walks the data backwards and inserts each item before the one placed just before it,
            // so the block ends up in data order. With data [A, B, C] before X, the list becomes C
            // X, then B C X, then A B C X.
            for (int i = data.Count() - 1; i >= 0; i--)
                node = node.InsertPrevious(data[i].Value, data[i].Key);
        }
        /// <summary>
        /// 在指定节点的后一个位置插入一个节点
        /// </summary>
        /// <param name="newTree"></param>
        /// <param name="oldTree"></param>
        /// <param name="nodeSid"></param>
        /// <param name="checkList"></param>
        /// <param name="data"></param>
        public void InsertNext(NodeTree<T> newTree, NodeTree<T> oldTree, string nodeSid, List<KeyValuePair<string, T>> data,IEnumerable<AllowModify> checkList)
        {
            this.RequireRootNode(newTree);

            if (oldTree != null)
                this.RequireRootNode(oldTree);

            NodeTree<T> node = this.GetNewNode(newTree, oldTree, nodeSid, checkList);
            // Moving node forward to each new item chains the inserts, so [A, B, C] after X gives
            // X A B C rather than X C B A.
            foreach (var r in data)
                node = node.InsertNext(r.Value, r.Key);
        }

        /// <summary>
        /// 移除指定节点（包括其下所有子节点）
        /// </summary>
        /// <param name="newTree"></param>
        /// <param name="oldTree"></param>
        /// <param name="nodeSid"></param>
        /// <param name="checkList"></param>
        public void Remove(NodeTree<T> newTree, NodeTree<T> oldTree, string nodeSid, IEnumerable<AllowModify> checkList)
        {
            this.RequireRootNode(newTree);
            if (oldTree != null)
                this.RequireRootNode(oldTree);

            var node = this.GetNewNode(newTree, oldTree, nodeSid, checkList);
            // The node's whole subtree goes with it. Naming the root's id makes NodeTree.Remove
            // throw.
            NodeTree<T>.Remove(node);
        }

        /// <summary>
        /// 将指定节点移动到另一节点的前一个位置
        /// </summary>
        /// <param name="newTree"></param>
        /// <param name="oldTree"></param>
        /// <param name="nodeSid"></param>
        /// <param name="moveNodeSid"></param>
        /// <param name="nodeCheckList"></param>
        /// <param name="moveNodeCheckList"></param>
        public void MovePrevious(NodeTree<T> newTree, NodeTree<T> oldTree, string nodeSid, string moveNodeSid, IEnumerable<AllowModify> nodeCheckList, IEnumerable<AllowModify> moveNodeCheckList)
        {
            this.RequireRootNode(newTree);
            if (oldTree != null)
                this.RequireRootNode(oldTree);

            // Both ids are resolved and checked before anything changes, so a failed lookup or
            // check leaves the target tree as it was.
            NodeTree<T> node = this.GetNewNode(newTree, oldTree, nodeSid, nodeCheckList);
            var moveNode = this.GetNewNode(newTree, oldTree, moveNodeSid, moveNodeCheckList);

            // Detaching first keeps the node from being listed twice and makes the target's
            // BranchIndex count the list without it. Moving M before B among siblings [M, A, B]
            // gives [A, B], with B at index 1, and then [A, M, B].
            NodeTree<T>.Remove(moveNode);
            node.InsertPrevious(moveNode);
        }

        /// <summary>
        /// 将指定节点移动到另一节点的后一个位置
        /// </summary>
        /// <param name="newTree"></param>
        /// <param name="oldTree"></param>
        /// <param name="nodeSid"></param>
        /// <param name="moveNodeSid"></param>
        /// <param name="nodeCheckList"></param>
        /// <param name="moveNodeCheckList"></param>
        public void MoveNext(NodeTree<T> newTree, NodeTree<T> oldTree, string nodeSid, string moveNodeSid, IEnumerable<AllowModify> nodeCheckList, IEnumerable<AllowModify> moveNodeCheckList)
        {
            this.RequireRootNode(newTree);
            if (oldTree != null)
                this.RequireRootNode(oldTree);

            NodeTree<T> node = this.GetNewNode(newTree, oldTree, nodeSid, nodeCheckList);
            var moveNode = this.GetNewNode(newTree, oldTree, moveNodeSid, moveNodeCheckList);

            NodeTree<T>.Remove(moveNode);
            // Same order of steps as MovePrevious; the moved node lands directly after the target.
            node.InsertNext(moveNode);
        }
        /// <summary>
        /// 将指定节点移动到另一节点的子节点的尾部
        /// </summary>
        /// <param name="newTree"></param>
        /// <param name="oldTree"></param>
        /// <param name="nodeSid"></param>
        /// <param name="moveNodeSid"></param>
        /// <param name="nodeCheckList"></param>
        /// <param name="moveNodeCheckList"></param>
        public void MoveToChild(NodeTree<T> newTree, NodeTree<T> oldTree, string nodeSid, string moveNodeSid, IEnumerable<AllowModify> nodeCheckList, IEnumerable<AllowModify> moveNodeCheckList)
        {
            this.RequireRootNode(newTree);
            if (oldTree != null)
                this.RequireRootNode(oldTree);

            NodeTree<T> node = this.GetNewNode(newTree, oldTree, nodeSid, nodeCheckList);
            var moveNode = this.GetNewNode(newTree, oldTree, moveNodeSid, moveNodeCheckList);

            NodeTree<T>.Remove(moveNode);
            // The moved node becomes the target's last child and keeps its own subtree.
            node.AddChild(moveNode);

        }

        /// <summary>
        /// 修改指定树节点的数据
        /// </summary>
        /// <param name="newTree"></param>
        /// <param name="oldTree"></param>
        /// <param name="nodeSid"></param>
        /// <param name="data"></param>
        /// <param name="checkList"></param>
        public void ModifyData(NodeTree<T> newTree, NodeTree<T> oldTree, string nodeSid, T data, IEnumerable<AllowModify> checkList)
        {
            this.RequireRootNode(newTree);
            if (oldTree != null)
                this.RequireRootNode(oldTree);

            var node = this.GetNewNode(newTree, oldTree, nodeSid, checkList);
            // Replaces the data object of the target-tree node only; the node's place and children
            // stay as they were, and the reference tree keeps its own value.
            node.Data = data;
        }
    }
}
