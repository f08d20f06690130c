/*
 * Contracts for extension fields: an IExt holds one value and reaches its descriptor, an IExtType,
 * through GetExtType. The XmlInclude attributes name the concrete char, number, list and tree
 * classes as known types for XML serialization.
 */
using System;
using System.Xml.Serialization;

namespace SYNETOR.QB.DomainModel
{
    [XmlInclude(typeof(ExtCharType))]
    [XmlInclude(typeof(ExtCharValue))]
    [XmlInclude(typeof(ExtNumType))]
    [XmlInclude(typeof(ExtNumValue))]
    [XmlInclude(typeof(ExtListType))]
    [XmlInclude(typeof(ExtListValue))]
    [XmlInclude(typeof(ExtTreeType))]
    [XmlInclude(typeof(ExtTreeValue))]
public interface IExt 
	{
		bool HasValue{get;}
		void CleanValue();

		IExtType GetExtType();
	
		string TakeValueAsString();
		bool TrySetValue(string str);

		IExt Clone();

		 bool VerifyValue(out string verifyMsg);
	}

    [XmlInclude(typeof(ExtCharType))]
    [XmlInclude(typeof(ExtNumType))]
    [XmlInclude(typeof(ExtListType))]
    [XmlInclude(typeof(ExtTreeType))]
public interface IExtType : ICloneable
	{
		string Name{get;set;}

		string GetPrompt();

		bool VerifyString(string str, out string verifyMsg);

		IExtValue ParseValueFromString(string str, bool verify = false);
	}
}
