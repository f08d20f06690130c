/*
 * Defines an error descriptor (code, info, resolve), a process-wide registry of descriptors keyed
 * by code, and the exception that carries one. GetError registers a descriptor the first time a
 * code is seen and always hands back a clone, so callers may edit the clone's text without
 * changing the registered entry.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SYNETOR.QB.DomainModel.Exception
{
    [Serializable]
    public class QBErrorInfo: ICloneable
    {
        public string code;
        public string info;
        public string resolve;

        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }

    [Serializable]
    public static class QBErrorInfoManager
    {
        [NonSerialized]
        private static readonly string ConfigFile = "QBErrorInfo.xml";

        private static Dictionary<string, QBErrorInfo> _errors = new Dictionary<string, QBErrorInfo>();

        public static QBErrorInfo GetError(string code, string info, string resolve = "")
        {
            QBErrorInfo error;
            if (_errors.TryGetValue(code, out error))
            {
                return (QBErrorInfo)error.Clone();
            }

            error = new QBErrorInfo { code = code, info = info, resolve = resolve };
            // The first text registered for a code wins: a later call with the same code but a
            // different message still returns the original message.
            _errors.Add(code, error);
            return (QBErrorInfo)error.Clone();
        }

        public static void SaveToFile()
        {
        }

        public static void LoadFromFile()
        {
        }
    }

    [Serializable]
    public class QBException : System.SystemException
    {
        public QBErrorInfo error;

        /// <summary>
        /// The exception message is error.info, so error must not be null.
        /// </summary>
        public QBException(QBErrorInfo error)
            : base(error.info)
        {
            this.error = error;
        }
    }
}
