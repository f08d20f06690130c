/*
 * Stores a choice answer as a sorted string of option letters. Uppercase A–Z stand for options
 * 0–25 and lowercase a–z for 26–51. Both parse methods check the input against the interaction's
 * option count and maximum selection count, and throw QBException on failure. The stored string is
 * then used for emptiness, change comparison and signing.
 */
using SYNETOR.Infrastructure.EncriptAndCompress;
using SYNETOR.Infrastructure.XmlSerialization;
using SYNETOR.QB.DomainModel.Exception;
using System;
using System.Linq;
using System.Text;

namespace SYNETOR.QB.DomainModel.Mark
{
    public class InteractionChoiceReply : IInteractionReply
    {
        private string _data;
        private InteractionChoice _interaction;
        public InteractionChoiceReply(InteractionChoice interaction)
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
            InteractionChoiceReply r = (InteractionChoiceReply)reply;
            return this._data != r._data;
        }

        public void ParseValue(string data)
        {
            if (String.IsNullOrEmpty(data))
            {
                _data = "";
                return;
            }
            else if (data.Length > this._interaction.AllowMaxSelectCount)
            {
                // The length is checked on the raw string before repeats are rejected, so "AA"
                // with a limit of 1 fails here as too many selections.
                var info = QBErrorInfoManager.GetError("{A1F06D88-1B62-471D-9255-3887294A5715}", "作答字符串:{0}超出允许的最大选择数量:{1}");
                info.info = String.Format(info.info, data, this._interaction.AllowMaxSelectCount);
                throw new QBException(info);
            }

            StringBuilder sb = new StringBuilder();
            int start = 0;
            // Characters sort by code, so uppercase comes before lowercase, matching the letter
            // table. Each search starts just past the previous match, which rejects repeats. For
            // "CA", sorted to "AC", A is found at 0 and C at 2. In "AA" the second A is searched
            // from 1 and is not found.
            foreach (var ch in data.OrderBy(x=> x))
            {
                start = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz".IndexOf(ch, start);
                if (start < 0 || start >= this._interaction.OptionList.Count)
                {
                    var info = QBErrorInfoManager.GetError("{4C2FF30B-8F4A-4B46-BBF0-562DD4FD4AB5}", "作答字符:{0}无效");
                    info.info = String.Format(info.info, ch);
                    throw new QBException(info);
                }
                start++;
                sb.Append(ch);
            }
            this._data = sb.ToString();
        }

        public void ParseValue(int[] selectedIndex)
        {
            if (selectedIndex == null || selectedIndex.Length == 0)
            {
                this._data = "";
                return;
            }
            StringBuilder sb = new StringBuilder();
            int start = 0;
            // After sorting, each index must be at least one more than the previous one, which
            // rejects duplicates and negative values. {2, 0} is stored as "AC".
            foreach (var index in selectedIndex.OrderBy(x => x))
            {
                if (index < start  || index >= _interaction.OptionList.Count)
                {
                    var info = QBErrorInfoManager.GetError("{E1FD72A2-544A-4EEE-B2FF-AF64821E67A9}", "作答选项序号:{0}无效");
                    info.info = String.Format(info.info, index);
                    throw new QBException(info);
                }
                start = index + 1;
                sb.Append("ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz"[index]);
            }
            this._data = sb.ToString();
        }

        public string Sign(string salt)
        {
            return EncryptHelper.EncryptSHA1(this._data + salt);
        }
    }
}
