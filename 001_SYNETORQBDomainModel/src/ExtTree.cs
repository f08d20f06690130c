/*
 * Pairs an ExtTreeType, which holds the rules, with the ExtTreeValue currently assigned. Parsing,
 * compressing, checking for emptiness and verifying are all passed on to Type, so Type must be set
 * before any value is handled; both constructors assign it first. The value is only ever replaced
 * as a whole by this class, never edited node by node.
 */
namespace SYNETOR.QB.DomainModel
{
    using System.Linq;

    /// <summary>
    ///     树扩展属性
    /// </summary>
    public sealed class ExtTree : IExt
    {
        /// <summary>
        /// SetValue(ExtTreeValue) can set this to null. HasValue, the compressed string form and
        /// Clone all treat null as empty.
        /// </summary>
        private ExtTreeValue value;

        /// <summary>
        /// 扩展属性类型
        /// </summary>
        public ExtTreeType Type { get; private set; }

        #region Constructor
        /// <summary>
        ///     构造方法
        /// </summary>
        /// <param name="type">扩展属性类型</param>
        /// <param name="value">扩展属性集</param>
        public ExtTree(ExtTreeType type, ExtTreeValue value = null)
        {
            Type = type;

            // A missing value is replaced with an empty one, so the field does not start out null.
            if (value == null)
                value = Type.CreateEmptyValue();
            SetValue(value);
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="type">扩展属性类型</param>
        /// <param name="nodes"></param>
        public ExtTree(ExtTreeType type, ExtTreeValue.Node nodes)
        {
            Type = type;

            // The single node goes through the params overload, so it is deep-copied rather than
            // stored.
            SetValue(nodes);
        }
        #endregion

        #region Public Methods and Operators

        /// <summary>
        ///     应用扩展属性类型
        /// </summary>
        /// <param name="type"></param>
        public void ApplyType(ExtTreeType type)
        {
            Type = type;
        }

        /// <summary>
        ///     设置属性值
        /// </summary>
        /// <param name="value">属性值</param>
        public void SetValue(ExtTreeValue value)
        {
            this.value = value;
        }

        /// <summary>
        ///     设置属性值
        /// </summary>
        /// <param name="value"></param>
        public void SetValue(params ExtTreeValue.Node[] value)
        {
            // Each node is deep-cloned into a new value, so the caller's nodes are not shared with
            // this attribute. A null or empty array gives an empty value.
            var val = Type.CreateEmptyValue();
            if (value != null && value.Length > 0)
            {
                foreach (var ekv in value)
                {
                    val.InnerValue.Add(ekv.Clone());
                }
            }

            SetValue(val);
        }

        /// <summary>
        ///     清除属性值
        /// </summary>
        public void CleanValue()
        {
            SetValue(Type.CreateEmptyValue());
        }

        /// <summary>
        ///     获取属性值的字符形式
        /// </summary>
        /// <returns>返回字符串形式的压缩值</returns>
        public string TakeValueAsString()
        {
            return Type.CompressValueToString(value);
        }

        /// <summary>
        /// Returns one path per leaf, from root to leaf, with each part followed by InnerSplitor.
        /// With the default separators, a root A with child B gives "A\nB\n"; an empty value gives
        /// an empty array.
        /// </summary>
        public string[] GetValueNodePaths()
        {
            if (!HasValue)
                return new string[0];

            return Type.GetValueNodePaths(value).ToArray();
        }

        /// <summary>
        ///     校验属性值是否合法
        /// </summary>
        /// <param name="verifyMsg">
        ///     校验失败的提示信息
        /// </param>
        /// <returns></returns>
        public bool VerifyValue(out string verifyMsg)
        {
            return Type.VerifyValue(value, out verifyMsg);
        }

        /// <summary>
        /// 尝试设置扩展属性的值
        /// </summary>
        /// <param name="str">字符形式的值表达</param>
        /// <returns></returns>
        public bool TrySetValue(string str)
        {
            ExtTreeValue val = null;
            // If the string cannot be parsed, the current value is left unchanged and false is
            // returned.
            if (Type.TryGenerateValueFromCompressString(str, out val))
            {
                SetValue(val);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 属性名称
        /// </summary>
        /// <returns></returns>
        public string GetTypeName()
        {
            return Type.Name;
        }

        /// <summary>
        /// 属性的类型提示
        /// </summary>
        /// <returns></returns>
        public string GetTypePrompt()
        {
            return Type.GetPrompt();
        }

        /// <summary>
        ///     深度复制当前 System.Object
        /// </summary>
        /// <returns></returns>
        public IExt Clone()
        {
            // Clones both the type and the value, so the copy shares no nodes or reference tree
            // with this instance.
            return new ExtTree(Type.Clone() as ExtTreeType, value == null ? null : value.Clone());
        }

        /// <summary>
        /// 返回扩展属性类型实例
        /// </summary>
        /// <returns></returns>
        public IExtType GetExtType()
        {
            return Type;
        }

        #endregion

        #region Properties

        /// <summary>
        ///     是否有值
        /// </summary>
        public bool HasValue
        {
            // True only when the value is not null and has at least one root node.
            get { return !Type.IsValueEmpty(value); }
        }
        #endregion
    }
}
