namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_2
{
	using System.Xml.Serialization;

	public struct Declarations{
		public const string SchemaVersion = @"PyroSmartDO_1_2.xsd";
	}

	[System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_2.xsd")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="PyroSmartDO_1_2.xsd", IsNullable=false)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
	public enum DenatureMethodST {
		
		Chemical,
		
		Thermal,
	}
}
