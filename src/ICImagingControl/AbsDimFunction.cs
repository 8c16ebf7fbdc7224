/*
 * Three int codes: linear, logarithmic, and any other function.
 */
namespace ICImagingControl {

    public enum AbsDimFunction : int
    {
        eAbsDimFunc_Linear = 1,

        eAbsDimFunc_Log = 2,

        eAbsDimFunc_Other = 3,
    }
}
