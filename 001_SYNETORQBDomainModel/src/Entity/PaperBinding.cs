/*
 * Records a binding result for a paper, keeping it both as the stored Result string and as a
 * parsed BindResult object. The PaperBindingAdaptives collection holds further records under each
 * binding.
 */
namespace SYNETOR.QB.DomainModel.Entity
{
    using SYNETOR.QB.DomainModel.PaperBind;
    using System;
    using System.Collections.Generic;

    public class PaperBinding : BaseEntity, IAddUserInfo, IModifyUserInfo
    {
        /// <summary>
        /// Cache for the parsed form of Result; it is null until the property is first read or
        /// assigned.
        /// </summary>
        private SYNETOR.QB.DomainModel.PaperBind.BindResult _bindResult;
        public string Sid { get; set; }
        public string PaperSid { get; set; }
        public string Result { get; set; }
        public System.DateTime CreateTime { get; set; }
        public string CreatorSid { get; set; }
        public string CreatorCode { get; set; }
        public System.DateTime ModifyTime { get; set; }
        public string ModifierSid { get; set; }
        public string ModifierCode { get; set; }

        public virtual ICollection<SYNETOR.QB.DomainModel.Entity.PaperBindingAdaptive> PaperBindingAdaptives {
            get;
            set;
        }
        public PaperBinding()
        {
            this.PaperBindingAdaptives = new List<PaperBindingAdaptive>();
        }
        
        public virtual SYNETOR.QB.DomainModel.Entity.Paper Owner { get; set; }
        public SYNETOR.QB.DomainModel.PaperBind.BindResult BindResult
        {
            get
            {
                // Result is parsed only once. Assigning Result directly after the cache is filled
                // does not refresh the cached object, and a null Result makes the getter return
                // null.
                if (this._bindResult==null && this.Result != null)
                {
                    this._bindResult =
                        SYNETOR.QB.DomainModel.PaperBind.BindResult.CreateFromString(this.Result);
                }
                return this._bindResult;
            }

            set
            {
                this._bindResult = value;
                this.Result = this._bindResult == null? null:this._bindResult.ConvertToString();
            }
        }
    }
}
