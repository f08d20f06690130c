using System;
using System.Collections.Generic;
using System.Linq;
using SYNETOR.QB.DomainModel;
using SYNETOR.QB.DomainModel.Entity;
using SYNETOR.QB.DomainModel.Exception;
using Xunit;

namespace WELSAVIO.Tests.DomainModel
{
    /// <summary>J18: node and directory trees.</summary>
    public class TreeTests
    {
        private static KeyValuePair<string, string>[] Dir(string sid, string name)
        {
            return new[] { new KeyValuePair<string, string>(sid, name) };
        }

        private static string Shape(NodeTree<string> node)
        {
            return node.Data + (node.HasChild ? "(" + string.Join(",", node.Children.Select(Shape)) + ")" : "");
        }

        [Fact]
        public void DirTree_AddMoveRemove_AndRoundTripThroughTheEntities()
        {
            var tree = NodeTree<string>.NewTree();
            var modifier = new DirTreeModifier();
            modifier.AddChild(tree, NodeTree<string>.TreeRootSid, Dir("D1", "docs").Concat(Dir("D2", "pics")));
            modifier.AddChild(tree, "D1", Dir("D3", "word"));
            modifier.InsertNext(tree, "D3", Dir("D4", "excel").ToList());
            modifier.MoveToChild(tree, "D2", "D3");
            modifier.MovePrevious(tree, "D1", "D2");
            modifier.ModifyData(tree, "D4", "sheets");
            Assert.Equal("(pics(word),docs(sheets))", Shape(tree));

            modifier.Remove(tree, "D1");
            var dtree = new Dtree { Content = tree.ConverToString() };
            var copy = dtree.DirTree;
            Assert.Equal("(pics(word))", Shape(copy));
            Assert.Equal(2, copy.FindNode("D3").Depth);
            Assert.Equal("pics", copy.FindNode("D3").Parent.Data);
            Assert.Equal("(pics(word))", Shape(new ItemCollection { Directory = dtree.Content }.DirTree));
            Assert.Equal(NodeTree<string>.TreeRootSid, new Dtree().DirTree.Sid);
        }

        [Fact]
        public void Trees_RefuseRootMovesMissingNodesAndRenamedNodes()
        {
            var tree = NodeTree<string>.NewTree();
            var node = tree.AddChild("docs", "D1");
            var modifier = new DirTreeModifier();

            Assert.Throws<InvalidOperationException>(() => tree.Add("x"));
            Assert.Throws<InvalidOperationException>(() => modifier.Remove(tree, NodeTree<string>.TreeRootSid));
            Assert.Equal("目标节点已被删除", Assert.Throws<QBException>(() => modifier.Remove(tree, "none")).Message);
            Assert.Equal("只能在根节点执行指定的操作", Assert.Throws<QBException>(() => modifier.Remove(node, "D1")).Message);

            var oldTree = NodeTree<string>.ParseFromString(tree.ConverToString());
            node.Data = "docs2";
            var check = new NodeTreeModifier<string>.AllowModify[] { DirTreeModifier.RequireSameName };
            Assert.Equal("节点目录的名称已被修改：docs -> docs2",
                Assert.Throws<QBException>(() => modifier.ModifyData(tree, oldTree, "D1", "x", check)).Message);
            tree.AddChild("new", "D9");
            Assert.Equal("目标节点无效", Assert.Throws<QBException>(() => modifier.Remove(tree, oldTree, "D9", check)).Message);
        }
    }
}
