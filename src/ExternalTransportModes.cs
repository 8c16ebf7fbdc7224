/*
 * Named int codes for external transport modes; the values are not contiguous.
 */
namespace ICImagingControl {

    public enum ExternalTransportModes : int
    {
        ET_MODE_PLAY = 4296,

        ET_MODE_STOP = 4297,

        ET_MODE_FREEZE = 4298,

        ET_MODE_REWIND = 4301,

        ET_MODE_FASTFORWARD = 4300,
    }
}
