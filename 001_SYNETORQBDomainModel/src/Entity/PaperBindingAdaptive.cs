/*
 * Stores one adaptive-data record under a PaperBinding as the serialized Result string. It also
 * exposes a lazily parsed PaperAdaptiveData that stays in step with Result when set through the
 * property.
 */
namespace SYNETOR.QB.DomainModel.Entity
{
    using SYNETOR.QB.DomainModel.PaperBind;
    using System;

    public class PaperBindingAdaptive : BaseEntity, IAddUserInfo
    { 
        private SYNETOR.QB.DomainModel.PaperBind.PaperAdaptiveData _adaptiveData;
        public string Sid { get; set; }
        public string PaperSid { get; set; }
        public string BindingSid { get; set; }
        public string Result { get; set; }
        public System.DateTime CreateTime { get; set; }
        public string CreatorSid { get; set; }
        public string CreatorCode { get; set; }

        public virtual SYNETOR.QB.DomainModel.Entity.PaperBinding PaperBinding { get; set; }
        public SYNETOR.QB.DomainModel.PaperBind.PaperAdaptiveData AdaptiveData
        {
            get {
                // The first read parses Result and caches it; later changes made straight to
                // Result are not seen by this getter.
                if (this._adaptiveData == null && this.Result != null)
                {
                    this._adaptiveData =
                        SYNETOR.QB.DomainModel.PaperBind.PaperAdaptiveData.CreateFromString(this.Result);
                }
                return this._adaptiveData;
            }
            set
            {
                this._adaptiveData = value;
                // Writing null clears Result as well, so both forms stay empty together.
                this.Result = this._adaptiveData == null ? null : this._adaptiveData.ConvertToString();
            }
        }
    }
}
