/*
 * Specializes the generic node tree modifier for trees whose node data are plain strings compared
 * as directory names. Each instance method forwards to the base overload of the same name and
 * passes null for the extra arguments it doesn't take. Callers therefore supply only the tree, the
 * target node sid and any data, move source or new value. RequireSameName is a standalone static
 * check that callers can run before applying a change.
 */
using SYNETOR.QB.DomainModel.Exception;

namespace SYNETOR.QB.DomainModel
{
    using Entity;
    using System;
    using System.Collections.Generic;

    public class DirTreeModifier : NodeTreeModifier<string>
    {
        public static void RequireSameName(NodeTree<string> oldNode, NodeTree<string> newNode)
        {
            // The comparison is ordinal and ignores case. "Docs" against "DOCS" passes, while
            // "Docs" against "Doc" throws a QBException showing both names as old -> new.
            if (string.Equals(oldNode.Data, newNode.Data, StringComparison.OrdinalIgnoreCase) == false)
            {
                var info = QBErrorInfoManager.GetError("{B7EF745A-5C4B-47C9-83A8-97D8717BB73F}",
                    "节点目录的名称已被修改：{0} -> {1}", "重新加载最新数据后再进行修改");
                info.info = string.Format(info.info, oldNode.Data, newNode.Data);
                throw new QBException(info);
            }
        }

        /// <summary>
        /// Add and AddChild take any sequence of key/value pairs, while InsertPrevious and
        /// InsertNext require a List.
        /// </summary>
        public void AddChild(NodeTree<string> newTree, string nodeSid, IEnumerable<KeyValuePair<string, string>> data)
        {
            this.AddChild(newTree, null, nodeSid, data, null);
        }

        public void Add(NodeTree<string> newTree, string nodeSid, IEnumerable<KeyValuePair<string, string>> data)
        {
            this.Add(newTree, null, nodeSid, data, null);
        }

        public void InsertPrevious(NodeTree<string> newTree, string nodeSid, List<KeyValuePair<string, string>> data)
        {
            this.InsertPrevious(newTree, null, nodeSid, data, null);
        }

        public void InsertNext(NodeTree<string> newTree, string nodeSid, List<KeyValuePair<string, string>> data)
        {
            this.InsertNext(newTree, null, nodeSid, data, null);
        }

        public void Remove(NodeTree<string> newTree, string nodeSid)
        {
            this.Remove(newTree, null, nodeSid, null);
        }

        public void MovePrevious(NodeTree<string> newTree, string nodeSid, string moveNodeSid)
        {
            this.MovePrevious(newTree, null, nodeSid, moveNodeSid, null, null);
        }

        public void MoveNext(NodeTree<string> newTree, string nodeSid, string moveNodeSid)
        {
            this.MoveNext(newTree, null, nodeSid, moveNodeSid, null, null);
        }

        public void MoveToChild(NodeTree<string> newTree, string nodeSid, string moveNodeSid)
        {
            this.MoveToChild(newTree, null, nodeSid, moveNodeSid, null, null);
        }

        public void ModifyData(NodeTree<string> newTree, string nodeSid, string newData)
        {
            this.ModifyData(newTree, null, nodeSid, newData, null);
        }
    }
}
