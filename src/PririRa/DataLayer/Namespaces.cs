// Namespaces of the data layer that business-layer files name in using lines but take no type
// from (InstrumentSetupBO.cs, SQAWellAnalysisResult.cs); the declarations let those lines stand.
namespace PririRa.DataLayer.FileAccessor.BO { }
namespace PririRa.DataLayer.BusinessObjects { }
