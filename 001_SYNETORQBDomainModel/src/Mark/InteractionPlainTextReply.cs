/*
 * Holds a free-text answer and checks its length against the interaction's maximum in ParseValue.
 * The stored text is used for emptiness, change comparison and signing.
 */
using SYNETOR.Infrastructure.EncriptAndCompress;
using SYNETOR.Infrastructure.XmlSerialization;
using SYNETOR.QB.DomainModel.Exception;
using System;

namespace SYNETOR.QB.DomainModel.Mark
{
    public class InteractionPlainTextReply : IInteractionReply
    {
        private string _data;
        private InteractionPlainText _interaction;
        public InteractionPlainTextReply(InteractionPlainText interaction)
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
            return String.IsNullOrEmpty(this._data);
        }

        public bool IsModified(IInteractionReply reply)
        {
            InteractionPlainTextReply r = (InteractionPlainTextReply)reply;
            // The comparison is ordinal on the stored text; the cast throws for any other reply
            // type.
            return this._data != r._data;
        }

        public void ParseValue(string data)
        {
            // Null input is stored as an empty string, so Data is never null after parsing.
            if (String.IsNullOrEmpty(data))
            {
                _data = "";
                return;
            }
            // A MaxLength of 0 means no limit. With MaxLength 5, "abcdef" (length 6) throws
            // QBException and the previous text is kept.
            if (_interaction.MaxLength != 0 && data.Length > _interaction.MaxLength)
            {
                var info = QBErrorInfoManager.GetError("{17AF5C6A-1882-424C-90A2-9247D03A13F5}", "作答字符串的长度{0}超过最大允许长度{1}");
                info.info = String.Format(info.info, data.Length, _interaction.MaxLength);
                throw new QBException(info);
            }

            this._data = data;
        }

        public string Sign(string salt)
        {
            return EncryptHelper.EncryptSHA1(this._data + salt);
        }
    }
}
