namespace GarnoBex
{
    /// <summary>
    /// The pad models that ImportDll opens; the value is passed to every SDK call.
    /// </summary>
    public enum DEVICE_TYPE_ID
    {
        PPL398_DEVICE,
        PPL401F_DEVICE,
        PPL500_DEVICE,
        PPL501F_DEVICE,
        PPW300_DEVICE,
        PPNature_DEVICE,
        PPLC700_DEVICE,
        PPE640_DEVICE
    }
}
