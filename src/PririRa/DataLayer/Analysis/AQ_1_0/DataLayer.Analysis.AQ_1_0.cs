/*
 * Declares the schema-version constant and the enumerations used by AQ_1_0 analysis data. Members
 * of STPolymorphismType and STQualityInfluence, and the first seven members of STResultQuality,
 * carry XmlEnumAttribute names that equal their member names. The later STResultQuality members
 * and STResultType have no such attribute, so XmlSerializer writes them under their plain member
 * names.
 */
namespace PririRa.DataLayer.Analysis.AQ_1_0 {
    public struct Declarations {
        /// <summary>
        /// Version tag of the schema that the enumerations in this namespace belong to.
        /// </summary>
        public const string SchemaVersion = "AQ_1_0";
    }
    [System.Serializable()]
    public enum STPolymorphismType {
        
        [System.Xml.Serialization.XmlEnumAttribute("SNP")]
        SNP,
        
        [System.Xml.Serialization.XmlEnumAttribute("InDel")]
        InDel,
    }
    
    [System.Serializable()]
    public enum STQualityInfluence {
        
        [System.Xml.Serialization.XmlEnumAttribute("IgnoreIfFailed")]
        IgnoreIfFailed,
        
        [System.Xml.Serialization.XmlEnumAttribute("IgnoreIfChecked")]
        IgnoreIfChecked,
        
        [System.Xml.Serialization.XmlEnumAttribute("FailedIfFailed")]
        FailedIfFailed,
        
        [System.Xml.Serialization.XmlEnumAttribute("FailedIfChecked")]
        FailedIfChecked,
        
        [System.Xml.Serialization.XmlEnumAttribute("CheckIfFailed")]
        CheckIfFailed,
        
        [System.Xml.Serialization.XmlEnumAttribute("CheckIfChecked")]
        CheckIfChecked,
        
        [System.Xml.Serialization.XmlEnumAttribute("Normal")]
        Normal,
        
        [System.Xml.Serialization.XmlEnumAttribute("SuccededIfSucceded")]
        SuccededIfSucceded,
    }
    
    [System.Serializable()]
    public enum STResultQuality {
        
        [System.Xml.Serialization.XmlEnumAttribute("U")]
        U,
        
        [System.Xml.Serialization.XmlEnumAttribute("P")]
        P,
        
        [System.Xml.Serialization.XmlEnumAttribute("C")]
        C,
        
        [System.Xml.Serialization.XmlEnumAttribute("F")]
        F,
        
        [System.Xml.Serialization.XmlEnumAttribute("E")]
        E,
        
        [System.Xml.Serialization.XmlEnumAttribute("N")]
        N,
        
        [System.Xml.Serialization.XmlEnumAttribute("I")]
        I,
    	// values the business-layer wrappers use
    	Acceptable, AcceptableBorder, Bad, BorderLineBad, BorderLineGood, Good, Test
    }

    /// <summary>How a result is given; the AQ wrapper maps it to and from ResultType.</summary>
    [System.Serializable]
    public enum STResultType { Freq, FreqMul10 }
}
