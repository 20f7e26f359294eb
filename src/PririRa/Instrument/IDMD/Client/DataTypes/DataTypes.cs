// Client namespaces the screens import but take no type from: the client's data types (the ones
// they use, InstrumentInfo and the messages, stand in PririRa.Instrument.IDMD.Protocol) and the
// PSQ instrument client imported by the Q24 disc run setup.
namespace PririRa.Instrument.IDMD.Client.DataTypes {
}

namespace PSQInstrumentClient {
}
