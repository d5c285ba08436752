using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace DalraRo.Integrations.BaseLinker.Parameters.Filters
{
    /// <summary>
    /// StringEnumConverter writes the EnumMember text, for example nameDESC as "name DESC", not the
    /// member name or number.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum SortEnum
    {
        /// <summary>
        /// id
        /// </summary>
        [EnumMember(Value = "id ASC")]
        idASC,
        /// <summary>
        /// name
        /// </summary>
        [EnumMember(Value = "name ASC")]
        nameASC,
        /// <summary>
        /// quantity
        /// </summary>
        [EnumMember(Value = "quantity ASC")]
        quantityASC,
        /// <summary>
        /// price
        /// </summary>
        [EnumMember(Value = "price ASC")]
        priceASC,
        /// <summary>
        /// id DESC
        /// </summary>
        [EnumMember(Value = "id DESC")]
        idDESC,
        /// <summary>
        /// name DESC
        /// </summary>
        [EnumMember(Value = "name DESC")]
        nameDESC,
        /// <summary>
        /// quantity DESC
        /// </summary>
        [EnumMember(Value = "quantity DESC")]
        quantityDESC,
        /// <summary>
        /// price DESC
        /// </summary>
        [EnumMember(Value = "price DESC")]
        priceDESC
    }
}
