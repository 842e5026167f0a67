/*
 * Sixteen data-contract classes, each carrying a single Guid EventGuid, give the context's
 * remaining entity sets a type whose rows can be added, saved and read back. IsReference=true
 * makes DataContractSerializer write each instance once and point later occurrences at it, so a
 * graph holding one object twice still holds one object after a round trip.
 */
using System;
using System.Runtime.Serialization;

namespace PribeZa
{
    // Entities of the context that nothing here reads a member of: each holds only its key.
    // They are not self-tracking, so HandleObjectMaterialized lets them pass.

    [DataContractAttribute(IsReference=true)]
    public class EDI_Variables
    {
        /// <summary>
        /// EventGuid is the only member marked for serialization, so it is all a serialized
        /// instance carries; it is a plain auto-property, so assigning it never throws and changes
        /// no state.
        /// </summary>
        [DataMemberAttribute()]
        public Guid EventGuid { get; set; }
    }

    [DataContractAttribute(IsReference=true)]
    public class EDI_STATUS_MAP
    {
        [DataMemberAttribute()]
        public Guid EventGuid { get; set; }
    }

    [DataContractAttribute(IsReference=true)]
    public class EDI_AAE_ARTICLE
    {
        [DataMemberAttribute()]
        public Guid EventGuid { get; set; }
    }

    /// <summary>
    /// ContextTests adds an EDI_BPI to tell the configured database apart from a fresh one: one row
    /// there, none in the new file.
    /// </summary>
    [DataContractAttribute(IsReference=true)]
    public class EDI_BPI
    {
        [DataMemberAttribute()]
        public Guid EventGuid { get; set; }
    }

    [DataContractAttribute(IsReference=true)]
    public class EDI_DHL
    {
        [DataMemberAttribute()]
        public Guid EventGuid { get; set; }
    }

    [DataContractAttribute(IsReference=true)]
    public class EDI_FASTWAY
    {
        [DataMemberAttribute()]
        public Guid EventGuid { get; set; }
    }

    [DataContractAttribute(IsReference=true)]
    public class EDI_PSL
    {
        [DataMemberAttribute()]
        public Guid EventGuid { get; set; }
    }

    [DataContractAttribute(IsReference=true)]
    public class EDI_STREAMLITE
    {
        [DataMemberAttribute()]
        public Guid EventGuid { get; set; }
    }

    [DataContractAttribute(IsReference=true)]
    public class EDI_USPS
    {
        [DataMemberAttribute()]
        public Guid EventGuid { get; set; }
    }

    [DataContractAttribute(IsReference=true)]
    public class EDI_XLOGICS_DETAIL
    {
        [DataMemberAttribute()]
        public Guid EventGuid { get; set; }
    }

    [DataContractAttribute(IsReference=true)]
    public class EDI_QUANTIUM
    {
        [DataMemberAttribute()]
        public Guid EventGuid { get; set; }
    }

    [DataContractAttribute(IsReference=true)]
    public class EDI_SKYNET
    {
        [DataMemberAttribute()]
        public Guid EventGuid { get; set; }
    }

    [DataContractAttribute(IsReference=true)]
    public class EDI_AUPOST_PARAMETER
    {
        [DataMemberAttribute()]
        public Guid EventGuid { get; set; }
    }

    [DataContractAttribute(IsReference=true)]
    public class EDI_AUPOST
    {
        [DataMemberAttribute()]
        public Guid EventGuid { get; set; }
    }

    [DataContractAttribute(IsReference=true)]
    public class EDI_AUPOST_ARTICLE
    {
        [DataMemberAttribute()]
        public Guid EventGuid { get; set; }
    }

    [DataContractAttribute(IsReference=true)]
    public class EDI_UCEXPRESS_SCANTYPE
    {
        /// <summary>
        /// ContextTests saves one of these and compares only its EventGuid after reading it back.
        /// </summary>
        [DataMemberAttribute()]
        public Guid EventGuid { get; set; }
    }
}
