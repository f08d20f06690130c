/*
 * Wraps one interaction of a sub-item. Its type-specific settings are kept as a JSON string in
 * Data and exposed as a typed object through ConcreteInteraction. The getter deserializes Data
 * into the class that InteractionType.ConcreteClass picks, caches it and points its Owner back at
 * this interaction. The setter caches the given object and rewrites Data from it.
 */
using SYNETOR.QB.DomainModel.Converters;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SYNETOR.QB.DomainModel.Entity
{
    public class Interaction
    {
        /// <summary>
        /// Not serialized. Once the first read fills it, later changes to Data or InteractionType
        /// are not picked up until the setter replaces it.
        /// </summary>
        [JsonIgnore] private IConcreteInteraction _concreteInteraction;

        public SubItem Owner { get; set; }

        public string GetSampleText()
        {
            if (this.InteractionType == InteractionType.InteractionChoice)
            {
                return "选";
            }
            else if (this.InteractionType == InteractionType.InteractionPlainText)
            {
                return "填";
            }
            else if (this.InteractionType == InteractionType.InteractionDiagram)
            {
                return "图";
            }
            else if (this.InteractionType == InteractionType.InteractionFileOperation)
            {
                return "文";
            }

            // Any type other than the four handled above gets this fallback mark.
            return "？";
        }

        public string Sid { get; set; }
        public int Seq { get; set; }
        public InteractionType InteractionType { get; set; }
        public decimal? FullPoints { get; set; }

        [JsonConverter(typeof(ToStringJsonConverter))]
        public string Data { get; set; }

        public IConcreteInteraction ConcreteInteraction
        {
            get
            {
                if (this._concreteInteraction != null)
                {
                    return this._concreteInteraction;
                }

                this._concreteInteraction = (IConcreteInteraction) JsonConvert.DeserializeObject(
                    this.Data, this.InteractionType.ConcreteClass());
                this._concreteInteraction.Owner = this;

                return this._concreteInteraction;
            }
            set
            {
                this._concreteInteraction = value;
                this.Data = this._concreteInteraction.ConvertConcreteParams();
            }
        }
    }
}
