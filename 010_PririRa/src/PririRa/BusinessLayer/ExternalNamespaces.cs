// Namespaces that files of the business layer name in using
// lines but take no type from. They held helper libraries of an earlier product that this
// program does not ship; the empty declarations let those using lines stand.
namespace PyroMark.UtilsPyroDefinitions.AssayData { }
namespace PyroMark.PyrogramProtocol { }
namespace PyroMark.Data { }
namespace PyroMark.Util { }
namespace PyroMark.Flags { }
namespace Pyrosequencing.PyroMark.Classes { }
namespace PyroSmart.DataLayer { }
namespace CPGBusinessLayer { }
namespace PririRa.BusinessLayer.Analysis.Step { }
namespace PririRa.BusinessLayer.Resource { }
namespace PririRa.BusinessLayer.ReportGeneration { }
