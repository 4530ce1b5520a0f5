/*
 * Certificate kinds V, R and T plus Unset, each serialized under an EnumMember value equal to its
 * own name.
 */
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;

namespace DGCClient.Models.DigitalGreenCertificate
{
    public enum DCCType
    {
        [EnumMember(Value = "Unset")]
        Unset,
        [EnumMember(Value = "V")]
        V,
        [EnumMember(Value = "R")]
        R,
        [EnumMember(Value = "T")]
        T,
    }
}
