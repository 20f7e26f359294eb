// Namespaces of the data layer that business-layer files name in using lines but take no type
// from (010 InstrumentSetupBO.cs, 001 SQAWellAnalysisResult.cs); the declarations let those lines stand.
namespace PririRa.DataLayer.FileAccessor.BO { }
namespace PririRa.DataLayer.BusinessObjects { }
