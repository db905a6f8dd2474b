/*
 * Model codes (WrapFuncCodeCollection.getModelCode) of the VG7 inverters, whose values the function-code
 * window shows with the VG7 formats (FuncCodeForm.IsVG7): two placeholder codes that no shipped definition
 * file uses (the simulated model is 6).
 */
namespace VGX_LOADER
{
    /// <summary>
    /// インバータの機種コード (VG7)
    /// </summary>
    public enum ModeInverter : uint
    {
        VG7_PJ = 7,
        VG7_HH = 8,
    }
}
