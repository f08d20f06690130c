/*
 * Keeps a diagram answer as the raw graph-model XML string, stored by ParseValue without
 * validation. That string is used for emptiness, change comparison and signing.
 */
using SYNETOR.Infrastructure.EncriptAndCompress;
using SYNETOR.Infrastructure.XmlSerialization;
using SYNETOR.QB.DomainModel.Exception;
using System;

namespace SYNETOR.QB.DomainModel.Mark
{
    public class InteractionDiagramReply : IInteractionReply
    {
        private string _data;
        private InteractionDiagram _interaction;

        //空文档
        private string _emptyString = "<mxGraphModel dx=\"800\" dy=\"800\" grid=\"1\" guides=\"1\" tooltips=\"1\" connect=\"1\" fold=\"1\" page=\"1\" pageScale=\"1\" pageWidth=\"826\" pageHeight=\"1169\" style=\"default-style2\"><root><mxCell id=\"0\"/><mxCell id=\"1\" parent=\"0\"/></root></mxGraphModel>";
        //空文档的结尾部分
        private string _emptyEndString = "<root><mxCell id=\"0\"/><mxCell id=\"1\" parent=\"0\"/></root></mxGraphModel>";

        public InteractionDiagramReply(InteractionDiagram interaction)
        {
            this._interaction = interaction;
            this._data = "";
        }
        public string Data
        {
            get { return _data; }
        }
        public IConcreteInteraction Interaction
        {
            get { return _interaction; }
        }



        public string ConvertToString()
        {
            return _data;
        }

        public bool IsEmpty()
        {
            // Only the tail of the empty template is matched. A model whose root holds just the
            // two default cells therefore counts as empty, whatever its header attributes such as
            // size or page setup.
            return String.IsNullOrEmpty(this._data) || _data.EndsWith(_emptyEndString);
        }

        public bool IsModified(IInteractionReply reply)
        {
            // The cast throws if the other reply is a different reply type.
            InteractionDiagramReply r = (InteractionDiagramReply)reply;
            return this._data != r._data;
        }

        public void ParseValue(string data)
        {
            // A null value is kept as null, which IsEmpty still treats as empty.
            this._data = data;
        }

        public string Sign(string salt)
        {
            return EncryptHelper.EncryptSHA1(this._data + salt);
        }
    }
}
