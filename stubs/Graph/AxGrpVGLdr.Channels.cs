/*
 * Stand-in for the maker's ActiveX graph control AxGRPVGLDRLib.AxGrpVGLdr (see AxGrpVGLdr.cs): the
 * per-channel properties the trace window sets and reads. Analog channels 1-8 are lines 0-7, digital
 * channels 1-16 are lines 8-23, the order the window's graphPos/graphLine tables use.
 */
using System.Drawing;

namespace AxGRPVGLDRLib
{
    public partial class AxGrpVGLdr
    {

        public int AchY1Bias { get { return line[0].Bias; } set { line[0].Bias = value; } }
        public int AchX1Shift { get { return line[0].Shift; } set { line[0].Shift = value; } }
        public float AchY1Amplitude { get { return line[0].Amplitude; } set { line[0].Amplitude = value; } }
        public float AchY1ScaleValue { get { return line[0].Scale; } set { line[0].Scale = value; } }
        public bool AchY1Show { get { return line[0].Show; } set { line[0].Show = value; } }
        public bool ACh1Enable { get { return line[0].Enable; } set { line[0].Enable = value; } }
        public int AchY1WaveType { get { return line[0].WaveType; } set { line[0].WaveType = value; } }
        public string AchY1UnitText { get { return line[0].UnitText; } set { line[0].UnitText = value; } }
        public string AchY1LnName { get { return line[0].LnName; } set { line[0].LnName = value; } }
        public string AchY1WaveName { get { return line[0].WaveName; } set { line[0].WaveName = value; } }
        public Color AchY1LnCl { get { return line[0].Color; } set { line[0].Color = value; } }
        public int AchY1Line { get { return line[0].Kind; } set { line[0].Kind = value; } }
        public int AchY1LnBor { get { return line[0].Width; } set { line[0].Width = value; } }
        public float YkY1CsYDat { get { return CursorValue(0, YkCursolYDat); } }
        public float YkY1CsYDatB { get { return CursorValue(0, YkCursolYDatB); } }
        public float Ch1DataMax { get { return DataLimit(0, true); } }
        public float Ch1DataMin { get { return DataLimit(0, false); } }
        public float AxisY1PScale { get { return AxisValue(0, true); } }
        public float AxisY1NScale { get { return AxisValue(0, false); } }

        public int AchY2Bias { get { return line[1].Bias; } set { line[1].Bias = value; } }
        public int AchX2Shift { get { return line[1].Shift; } set { line[1].Shift = value; } }
        public float AchY2Amplitude { get { return line[1].Amplitude; } set { line[1].Amplitude = value; } }
        public float AchY2ScaleValue { get { return line[1].Scale; } set { line[1].Scale = value; } }
        public bool AchY2Show { get { return line[1].Show; } set { line[1].Show = value; } }
        public bool ACh2Enable { get { return line[1].Enable; } set { line[1].Enable = value; } }
        public int AchY2WaveType { get { return line[1].WaveType; } set { line[1].WaveType = value; } }
        public string AchY2UnitText { get { return line[1].UnitText; } set { line[1].UnitText = value; } }
        public string AchY2LnName { get { return line[1].LnName; } set { line[1].LnName = value; } }
        public string AchY2WaveName { get { return line[1].WaveName; } set { line[1].WaveName = value; } }
        public Color AchY2LnCl { get { return line[1].Color; } set { line[1].Color = value; } }
        public int AchY2Line { get { return line[1].Kind; } set { line[1].Kind = value; } }
        public int AchY2LnBor { get { return line[1].Width; } set { line[1].Width = value; } }
        public float YkY2CsYDat { get { return CursorValue(1, YkCursolYDat); } }
        public float YkY2CsYDatB { get { return CursorValue(1, YkCursolYDatB); } }
        public float Ch2DataMax { get { return DataLimit(1, true); } }
        public float Ch2DataMin { get { return DataLimit(1, false); } }
        public float AxisY2PScale { get { return AxisValue(1, true); } }
        public float AxisY2NScale { get { return AxisValue(1, false); } }

        public int AchY3Bias { get { return line[2].Bias; } set { line[2].Bias = value; } }
        public int AchX3Shift { get { return line[2].Shift; } set { line[2].Shift = value; } }
        public float AchY3Amplitude { get { return line[2].Amplitude; } set { line[2].Amplitude = value; } }
        public float AchY3ScaleValue { get { return line[2].Scale; } set { line[2].Scale = value; } }
        public bool AchY3Show { get { return line[2].Show; } set { line[2].Show = value; } }
        public bool ACh3Enable { get { return line[2].Enable; } set { line[2].Enable = value; } }
        public int AchY3WaveType { get { return line[2].WaveType; } set { line[2].WaveType = value; } }
        public string AchY3UnitText { get { return line[2].UnitText; } set { line[2].UnitText = value; } }
        public string AchY3LnName { get { return line[2].LnName; } set { line[2].LnName = value; } }
        public string AchY3WaveName { get { return line[2].WaveName; } set { line[2].WaveName = value; } }
        public Color AchY3LnCl { get { return line[2].Color; } set { line[2].Color = value; } }
        public int AchY3Line { get { return line[2].Kind; } set { line[2].Kind = value; } }
        public int AchY3LnBor { get { return line[2].Width; } set { line[2].Width = value; } }
        public float YkY3CsYDat { get { return CursorValue(2, YkCursolYDat); } }
        public float YkY3CsYDatB { get { return CursorValue(2, YkCursolYDatB); } }
        public float Ch3DataMax { get { return DataLimit(2, true); } }
        public float Ch3DataMin { get { return DataLimit(2, false); } }
        public float AxisY3PScale { get { return AxisValue(2, true); } }
        public float AxisY3NScale { get { return AxisValue(2, false); } }

        public int AchY4Bias { get { return line[3].Bias; } set { line[3].Bias = value; } }
        public int AchX4Shift { get { return line[3].Shift; } set { line[3].Shift = value; } }
        public float AchY4Amplitude { get { return line[3].Amplitude; } set { line[3].Amplitude = value; } }
        public float AchY4ScaleValue { get { return line[3].Scale; } set { line[3].Scale = value; } }
        public bool AchY4Show { get { return line[3].Show; } set { line[3].Show = value; } }
        public bool ACh4Enable { get { return line[3].Enable; } set { line[3].Enable = value; } }
        public int AchY4WaveType { get { return line[3].WaveType; } set { line[3].WaveType = value; } }
        public string AchY4UnitText { get { return line[3].UnitText; } set { line[3].UnitText = value; } }
        public string AchY4LnName { get { return line[3].LnName; } set { line[3].LnName = value; } }
        public string AchY4WaveName { get { return line[3].WaveName; } set { line[3].WaveName = value; } }
        public Color AchY4LnCl { get { return line[3].Color; } set { line[3].Color = value; } }
        public int AchY4Line { get { return line[3].Kind; } set { line[3].Kind = value; } }
        public int AchY4LnBor { get { return line[3].Width; } set { line[3].Width = value; } }
        public float YkY4CsYDat { get { return CursorValue(3, YkCursolYDat); } }
        public float YkY4CsYDatB { get { return CursorValue(3, YkCursolYDatB); } }
        public float Ch4DataMax { get { return DataLimit(3, true); } }
        public float Ch4DataMin { get { return DataLimit(3, false); } }
        public float AxisY4PScale { get { return AxisValue(3, true); } }
        public float AxisY4NScale { get { return AxisValue(3, false); } }

        public int AchY5Bias { get { return line[4].Bias; } set { line[4].Bias = value; } }
        public int AchX5Shift { get { return line[4].Shift; } set { line[4].Shift = value; } }
        public float AchY5Amplitude { get { return line[4].Amplitude; } set { line[4].Amplitude = value; } }
        public float AchY5ScaleValue { get { return line[4].Scale; } set { line[4].Scale = value; } }
        public bool AchY5Show { get { return line[4].Show; } set { line[4].Show = value; } }
        public bool ACh5Enable { get { return line[4].Enable; } set { line[4].Enable = value; } }
        public int AchY5WaveType { get { return line[4].WaveType; } set { line[4].WaveType = value; } }
        public string AchY5UnitText { get { return line[4].UnitText; } set { line[4].UnitText = value; } }
        public string AchY5LnName { get { return line[4].LnName; } set { line[4].LnName = value; } }
        public string AchY5WaveName { get { return line[4].WaveName; } set { line[4].WaveName = value; } }
        public Color AchY5LnCl { get { return line[4].Color; } set { line[4].Color = value; } }
        public int AchY5Line { get { return line[4].Kind; } set { line[4].Kind = value; } }
        public int AchY5LnBor { get { return line[4].Width; } set { line[4].Width = value; } }
        public float YkY5CsYDat { get { return CursorValue(4, YkCursolYDat); } }
        public float YkY5CsYDatB { get { return CursorValue(4, YkCursolYDatB); } }
        public float Ch5DataMax { get { return DataLimit(4, true); } }
        public float Ch5DataMin { get { return DataLimit(4, false); } }
        public float AxisY5PScale { get { return AxisValue(4, true); } }
        public float AxisY5NScale { get { return AxisValue(4, false); } }

        public int AchY6Bias { get { return line[5].Bias; } set { line[5].Bias = value; } }
        public int AchX6Shift { get { return line[5].Shift; } set { line[5].Shift = value; } }
        public float AchY6Amplitude { get { return line[5].Amplitude; } set { line[5].Amplitude = value; } }
        public float AchY6ScaleValue { get { return line[5].Scale; } set { line[5].Scale = value; } }
        public bool AchY6Show { get { return line[5].Show; } set { line[5].Show = value; } }
        public bool ACh6Enable { get { return line[5].Enable; } set { line[5].Enable = value; } }
        public int AchY6WaveType { get { return line[5].WaveType; } set { line[5].WaveType = value; } }
        public string AchY6UnitText { get { return line[5].UnitText; } set { line[5].UnitText = value; } }
        public string AchY6LnName { get { return line[5].LnName; } set { line[5].LnName = value; } }
        public string AchY6WaveName { get { return line[5].WaveName; } set { line[5].WaveName = value; } }
        public Color AchY6LnCl { get { return line[5].Color; } set { line[5].Color = value; } }
        public int AchY6Line { get { return line[5].Kind; } set { line[5].Kind = value; } }
        public int AchY6LnBor { get { return line[5].Width; } set { line[5].Width = value; } }
        public float YkY6CsYDat { get { return CursorValue(5, YkCursolYDat); } }
        public float YkY6CsYDatB { get { return CursorValue(5, YkCursolYDatB); } }
        public float Ch6DataMax { get { return DataLimit(5, true); } }
        public float Ch6DataMin { get { return DataLimit(5, false); } }
        public float AxisY6PScale { get { return AxisValue(5, true); } }
        public float AxisY6NScale { get { return AxisValue(5, false); } }

        public int AchY7Bias { get { return line[6].Bias; } set { line[6].Bias = value; } }
        public int AchX7Shift { get { return line[6].Shift; } set { line[6].Shift = value; } }
        public float AchY7Amplitude { get { return line[6].Amplitude; } set { line[6].Amplitude = value; } }
        public float AchY7ScaleValue { get { return line[6].Scale; } set { line[6].Scale = value; } }
        public bool AchY7Show { get { return line[6].Show; } set { line[6].Show = value; } }
        public bool ACh7Enable { get { return line[6].Enable; } set { line[6].Enable = value; } }
        public int AchY7WaveType { get { return line[6].WaveType; } set { line[6].WaveType = value; } }
        public string AchY7UnitText { get { return line[6].UnitText; } set { line[6].UnitText = value; } }
        public string AchY7LnName { get { return line[6].LnName; } set { line[6].LnName = value; } }
        public string AchY7WaveName { get { return line[6].WaveName; } set { line[6].WaveName = value; } }
        public Color AchY7LnCl { get { return line[6].Color; } set { line[6].Color = value; } }
        public int AchY7Line { get { return line[6].Kind; } set { line[6].Kind = value; } }
        public int AchY7LnBor { get { return line[6].Width; } set { line[6].Width = value; } }
        public float YkY7CsYDat { get { return CursorValue(6, YkCursolYDat); } }
        public float YkY7CsYDatB { get { return CursorValue(6, YkCursolYDatB); } }
        public float Ch7DataMax { get { return DataLimit(6, true); } }
        public float Ch7DataMin { get { return DataLimit(6, false); } }
        public float AxisY7PScale { get { return AxisValue(6, true); } }
        public float AxisY7NScale { get { return AxisValue(6, false); } }

        public int AchY8Bias { get { return line[7].Bias; } set { line[7].Bias = value; } }
        public int AchX8Shift { get { return line[7].Shift; } set { line[7].Shift = value; } }
        public float AchY8Amplitude { get { return line[7].Amplitude; } set { line[7].Amplitude = value; } }
        public float AchY8ScaleValue { get { return line[7].Scale; } set { line[7].Scale = value; } }
        public bool AchY8Show { get { return line[7].Show; } set { line[7].Show = value; } }
        public bool ACh8Enable { get { return line[7].Enable; } set { line[7].Enable = value; } }
        public int AchY8WaveType { get { return line[7].WaveType; } set { line[7].WaveType = value; } }
        public string AchY8UnitText { get { return line[7].UnitText; } set { line[7].UnitText = value; } }
        public string AchY8LnName { get { return line[7].LnName; } set { line[7].LnName = value; } }
        public string AchY8WaveName { get { return line[7].WaveName; } set { line[7].WaveName = value; } }
        public Color AchY8LnCl { get { return line[7].Color; } set { line[7].Color = value; } }
        public int AchY8Line { get { return line[7].Kind; } set { line[7].Kind = value; } }
        public int AchY8LnBor { get { return line[7].Width; } set { line[7].Width = value; } }
        public float YkY8CsYDat { get { return CursorValue(7, YkCursolYDat); } }
        public float YkY8CsYDatB { get { return CursorValue(7, YkCursolYDatB); } }
        public float Ch8DataMax { get { return DataLimit(7, true); } }
        public float Ch8DataMin { get { return DataLimit(7, false); } }
        public float AxisY8PScale { get { return AxisValue(7, true); } }
        public float AxisY8NScale { get { return AxisValue(7, false); } }

        public int DchY1Bias { get { return line[8].Bias; } set { line[8].Bias = value; } }
        public int DchX1Shift { get { return line[8].Shift; } set { line[8].Shift = value; } }
        public float DchY1Amplitude { get { return line[8].Amplitude; } set { line[8].Amplitude = value; } }
        public float DchY1ScaleValue { get { return line[8].Scale; } set { line[8].Scale = value; } }
        public bool DchY1Show { get { return line[8].Show; } set { line[8].Show = value; } }
        public bool DCh1Enable { get { return line[8].Enable; } set { line[8].Enable = value; } }
        public int DchY1WaveType { get { return line[8].WaveType; } set { line[8].WaveType = value; } }
        public string DchY1UnitText { get { return line[8].UnitText; } set { line[8].UnitText = value; } }
        public string DchY1LnName { get { return line[8].LnName; } set { line[8].LnName = value; } }
        public string DchY1WaveName { get { return line[8].WaveName; } set { line[8].WaveName = value; } }
        public Color DchY1LnCl { get { return line[8].Color; } set { line[8].Color = value; } }
        public int DchY1Line { get { return line[8].Kind; } set { line[8].Kind = value; } }
        public int DchY1LnBor { get { return line[8].Width; } set { line[8].Width = value; } }

        public int DchY2Bias { get { return line[9].Bias; } set { line[9].Bias = value; } }
        public int DchX2Shift { get { return line[9].Shift; } set { line[9].Shift = value; } }
        public float DchY2Amplitude { get { return line[9].Amplitude; } set { line[9].Amplitude = value; } }
        public float DchY2ScaleValue { get { return line[9].Scale; } set { line[9].Scale = value; } }
        public bool DchY2Show { get { return line[9].Show; } set { line[9].Show = value; } }
        public bool DCh2Enable { get { return line[9].Enable; } set { line[9].Enable = value; } }
        public int DchY2WaveType { get { return line[9].WaveType; } set { line[9].WaveType = value; } }
        public string DchY2UnitText { get { return line[9].UnitText; } set { line[9].UnitText = value; } }
        public string DchY2LnName { get { return line[9].LnName; } set { line[9].LnName = value; } }
        public string DchY2WaveName { get { return line[9].WaveName; } set { line[9].WaveName = value; } }
        public Color DchY2LnCl { get { return line[9].Color; } set { line[9].Color = value; } }
        public int DchY2Line { get { return line[9].Kind; } set { line[9].Kind = value; } }
        public int DchY2LnBor { get { return line[9].Width; } set { line[9].Width = value; } }

        public int DchY3Bias { get { return line[10].Bias; } set { line[10].Bias = value; } }
        public int DchX3Shift { get { return line[10].Shift; } set { line[10].Shift = value; } }
        public float DchY3Amplitude { get { return line[10].Amplitude; } set { line[10].Amplitude = value; } }
        public float DchY3ScaleValue { get { return line[10].Scale; } set { line[10].Scale = value; } }
        public bool DchY3Show { get { return line[10].Show; } set { line[10].Show = value; } }
        public bool DCh3Enable { get { return line[10].Enable; } set { line[10].Enable = value; } }
        public int DchY3WaveType { get { return line[10].WaveType; } set { line[10].WaveType = value; } }
        public string DchY3UnitText { get { return line[10].UnitText; } set { line[10].UnitText = value; } }
        public string DchY3LnName { get { return line[10].LnName; } set { line[10].LnName = value; } }
        public string DchY3WaveName { get { return line[10].WaveName; } set { line[10].WaveName = value; } }
        public Color DchY3LnCl { get { return line[10].Color; } set { line[10].Color = value; } }
        public int DchY3Line { get { return line[10].Kind; } set { line[10].Kind = value; } }
        public int DchY3LnBor { get { return line[10].Width; } set { line[10].Width = value; } }

        public int DchY4Bias { get { return line[11].Bias; } set { line[11].Bias = value; } }
        public int DchX4Shift { get { return line[11].Shift; } set { line[11].Shift = value; } }
        public float DchY4Amplitude { get { return line[11].Amplitude; } set { line[11].Amplitude = value; } }
        public float DchY4ScaleValue { get { return line[11].Scale; } set { line[11].Scale = value; } }
        public bool DchY4Show { get { return line[11].Show; } set { line[11].Show = value; } }
        public bool DCh4Enable { get { return line[11].Enable; } set { line[11].Enable = value; } }
        public int DchY4WaveType { get { return line[11].WaveType; } set { line[11].WaveType = value; } }
        public string DchY4UnitText { get { return line[11].UnitText; } set { line[11].UnitText = value; } }
        public string DchY4LnName { get { return line[11].LnName; } set { line[11].LnName = value; } }
        public string DchY4WaveName { get { return line[11].WaveName; } set { line[11].WaveName = value; } }
        public Color DchY4LnCl { get { return line[11].Color; } set { line[11].Color = value; } }
        public int DchY4Line { get { return line[11].Kind; } set { line[11].Kind = value; } }
        public int DchY4LnBor { get { return line[11].Width; } set { line[11].Width = value; } }

        public int DchY5Bias { get { return line[12].Bias; } set { line[12].Bias = value; } }
        public int DchX5Shift { get { return line[12].Shift; } set { line[12].Shift = value; } }
        public float DchY5Amplitude { get { return line[12].Amplitude; } set { line[12].Amplitude = value; } }
        public float DchY5ScaleValue { get { return line[12].Scale; } set { line[12].Scale = value; } }
        public bool DchY5Show { get { return line[12].Show; } set { line[12].Show = value; } }
        public bool DCh5Enable { get { return line[12].Enable; } set { line[12].Enable = value; } }
        public int DchY5WaveType { get { return line[12].WaveType; } set { line[12].WaveType = value; } }
        public string DchY5UnitText { get { return line[12].UnitText; } set { line[12].UnitText = value; } }
        public string DchY5LnName { get { return line[12].LnName; } set { line[12].LnName = value; } }
        public string DchY5WaveName { get { return line[12].WaveName; } set { line[12].WaveName = value; } }
        public Color DchY5LnCl { get { return line[12].Color; } set { line[12].Color = value; } }
        public int DchY5Line { get { return line[12].Kind; } set { line[12].Kind = value; } }
        public int DchY5LnBor { get { return line[12].Width; } set { line[12].Width = value; } }

        public int DchY6Bias { get { return line[13].Bias; } set { line[13].Bias = value; } }
        public int DchX6Shift { get { return line[13].Shift; } set { line[13].Shift = value; } }
        public float DchY6Amplitude { get { return line[13].Amplitude; } set { line[13].Amplitude = value; } }
        public float DchY6ScaleValue { get { return line[13].Scale; } set { line[13].Scale = value; } }
        public bool DchY6Show { get { return line[13].Show; } set { line[13].Show = value; } }
        public bool DCh6Enable { get { return line[13].Enable; } set { line[13].Enable = value; } }
        public int DchY6WaveType { get { return line[13].WaveType; } set { line[13].WaveType = value; } }
        public string DchY6UnitText { get { return line[13].UnitText; } set { line[13].UnitText = value; } }
        public string DchY6LnName { get { return line[13].LnName; } set { line[13].LnName = value; } }
        public string DchY6WaveName { get { return line[13].WaveName; } set { line[13].WaveName = value; } }
        public Color DchY6LnCl { get { return line[13].Color; } set { line[13].Color = value; } }
        public int DchY6Line { get { return line[13].Kind; } set { line[13].Kind = value; } }
        public int DchY6LnBor { get { return line[13].Width; } set { line[13].Width = value; } }

        public int DchY7Bias { get { return line[14].Bias; } set { line[14].Bias = value; } }
        public int DchX7Shift { get { return line[14].Shift; } set { line[14].Shift = value; } }
        public float DchY7Amplitude { get { return line[14].Amplitude; } set { line[14].Amplitude = value; } }
        public float DchY7ScaleValue { get { return line[14].Scale; } set { line[14].Scale = value; } }
        public bool DchY7Show { get { return line[14].Show; } set { line[14].Show = value; } }
        public bool DCh7Enable { get { return line[14].Enable; } set { line[14].Enable = value; } }
        public int DchY7WaveType { get { return line[14].WaveType; } set { line[14].WaveType = value; } }
        public string DchY7UnitText { get { return line[14].UnitText; } set { line[14].UnitText = value; } }
        public string DchY7LnName { get { return line[14].LnName; } set { line[14].LnName = value; } }
        public string DchY7WaveName { get { return line[14].WaveName; } set { line[14].WaveName = value; } }
        public Color DchY7LnCl { get { return line[14].Color; } set { line[14].Color = value; } }
        public int DchY7Line { get { return line[14].Kind; } set { line[14].Kind = value; } }
        public int DchY7LnBor { get { return line[14].Width; } set { line[14].Width = value; } }

        public int DchY8Bias { get { return line[15].Bias; } set { line[15].Bias = value; } }
        public int DchX8Shift { get { return line[15].Shift; } set { line[15].Shift = value; } }
        public float DchY8Amplitude { get { return line[15].Amplitude; } set { line[15].Amplitude = value; } }
        public float DchY8ScaleValue { get { return line[15].Scale; } set { line[15].Scale = value; } }
        public bool DchY8Show { get { return line[15].Show; } set { line[15].Show = value; } }
        public bool DCh8Enable { get { return line[15].Enable; } set { line[15].Enable = value; } }
        public int DchY8WaveType { get { return line[15].WaveType; } set { line[15].WaveType = value; } }
        public string DchY8UnitText { get { return line[15].UnitText; } set { line[15].UnitText = value; } }
        public string DchY8LnName { get { return line[15].LnName; } set { line[15].LnName = value; } }
        public string DchY8WaveName { get { return line[15].WaveName; } set { line[15].WaveName = value; } }
        public Color DchY8LnCl { get { return line[15].Color; } set { line[15].Color = value; } }
        public int DchY8Line { get { return line[15].Kind; } set { line[15].Kind = value; } }
        public int DchY8LnBor { get { return line[15].Width; } set { line[15].Width = value; } }

        public int DchY9Bias { get { return line[16].Bias; } set { line[16].Bias = value; } }
        public int DchX9Shift { get { return line[16].Shift; } set { line[16].Shift = value; } }
        public float DchY9Amplitude { get { return line[16].Amplitude; } set { line[16].Amplitude = value; } }
        public float DchY9ScaleValue { get { return line[16].Scale; } set { line[16].Scale = value; } }
        public bool DchY9Show { get { return line[16].Show; } set { line[16].Show = value; } }
        public bool DCh9Enable { get { return line[16].Enable; } set { line[16].Enable = value; } }
        public int DchY9WaveType { get { return line[16].WaveType; } set { line[16].WaveType = value; } }
        public string DchY9UnitText { get { return line[16].UnitText; } set { line[16].UnitText = value; } }
        public string DchY9LnName { get { return line[16].LnName; } set { line[16].LnName = value; } }
        public string DchY9WaveName { get { return line[16].WaveName; } set { line[16].WaveName = value; } }
        public Color DchY9LnCl { get { return line[16].Color; } set { line[16].Color = value; } }
        public int DchY9Line { get { return line[16].Kind; } set { line[16].Kind = value; } }
        public int DchY9LnBor { get { return line[16].Width; } set { line[16].Width = value; } }

        public int DchY10Bias { get { return line[17].Bias; } set { line[17].Bias = value; } }
        public int DchX10Shift { get { return line[17].Shift; } set { line[17].Shift = value; } }
        public float DchY10Amplitude { get { return line[17].Amplitude; } set { line[17].Amplitude = value; } }
        public float DchY10ScaleValue { get { return line[17].Scale; } set { line[17].Scale = value; } }
        public bool DchY10Show { get { return line[17].Show; } set { line[17].Show = value; } }
        public bool DCh10Enable { get { return line[17].Enable; } set { line[17].Enable = value; } }
        public int DchY10WaveType { get { return line[17].WaveType; } set { line[17].WaveType = value; } }
        public string DchY10UnitText { get { return line[17].UnitText; } set { line[17].UnitText = value; } }
        public string DchY10LnName { get { return line[17].LnName; } set { line[17].LnName = value; } }
        public string DchY10WaveName { get { return line[17].WaveName; } set { line[17].WaveName = value; } }
        public Color DchY10LnCl { get { return line[17].Color; } set { line[17].Color = value; } }
        public int DchY10Line { get { return line[17].Kind; } set { line[17].Kind = value; } }
        public int DchY10LnBor { get { return line[17].Width; } set { line[17].Width = value; } }

        public int DchY11Bias { get { return line[18].Bias; } set { line[18].Bias = value; } }
        public int DchX11Shift { get { return line[18].Shift; } set { line[18].Shift = value; } }
        public float DchY11Amplitude { get { return line[18].Amplitude; } set { line[18].Amplitude = value; } }
        public float DchY11ScaleValue { get { return line[18].Scale; } set { line[18].Scale = value; } }
        public bool DchY11Show { get { return line[18].Show; } set { line[18].Show = value; } }
        public bool DCh11Enable { get { return line[18].Enable; } set { line[18].Enable = value; } }
        public int DchY11WaveType { get { return line[18].WaveType; } set { line[18].WaveType = value; } }
        public string DchY11UnitText { get { return line[18].UnitText; } set { line[18].UnitText = value; } }
        public string DchY11LnName { get { return line[18].LnName; } set { line[18].LnName = value; } }
        public string DchY11WaveName { get { return line[18].WaveName; } set { line[18].WaveName = value; } }
        public Color DchY11LnCl { get { return line[18].Color; } set { line[18].Color = value; } }
        public int DchY11Line { get { return line[18].Kind; } set { line[18].Kind = value; } }
        public int DchY11LnBor { get { return line[18].Width; } set { line[18].Width = value; } }

        public int DchY12Bias { get { return line[19].Bias; } set { line[19].Bias = value; } }
        public int DchX12Shift { get { return line[19].Shift; } set { line[19].Shift = value; } }
        public float DchY12Amplitude { get { return line[19].Amplitude; } set { line[19].Amplitude = value; } }
        public float DchY12ScaleValue { get { return line[19].Scale; } set { line[19].Scale = value; } }
        public bool DchY12Show { get { return line[19].Show; } set { line[19].Show = value; } }
        public bool DCh12Enable { get { return line[19].Enable; } set { line[19].Enable = value; } }
        public int DchY12WaveType { get { return line[19].WaveType; } set { line[19].WaveType = value; } }
        public string DchY12UnitText { get { return line[19].UnitText; } set { line[19].UnitText = value; } }
        public string DchY12LnName { get { return line[19].LnName; } set { line[19].LnName = value; } }
        public string DchY12WaveName { get { return line[19].WaveName; } set { line[19].WaveName = value; } }
        public Color DchY12LnCl { get { return line[19].Color; } set { line[19].Color = value; } }
        public int DchY12Line { get { return line[19].Kind; } set { line[19].Kind = value; } }
        public int DchY12LnBor { get { return line[19].Width; } set { line[19].Width = value; } }

        public int DchY13Bias { get { return line[20].Bias; } set { line[20].Bias = value; } }
        public int DchX13Shift { get { return line[20].Shift; } set { line[20].Shift = value; } }
        public float DchY13Amplitude { get { return line[20].Amplitude; } set { line[20].Amplitude = value; } }
        public float DchY13ScaleValue { get { return line[20].Scale; } set { line[20].Scale = value; } }
        public bool DchY13Show { get { return line[20].Show; } set { line[20].Show = value; } }
        public bool DCh13Enable { get { return line[20].Enable; } set { line[20].Enable = value; } }
        public int DchY13WaveType { get { return line[20].WaveType; } set { line[20].WaveType = value; } }
        public string DchY13UnitText { get { return line[20].UnitText; } set { line[20].UnitText = value; } }
        public string DchY13LnName { get { return line[20].LnName; } set { line[20].LnName = value; } }
        public string DchY13WaveName { get { return line[20].WaveName; } set { line[20].WaveName = value; } }
        public Color DchY13LnCl { get { return line[20].Color; } set { line[20].Color = value; } }
        public int DchY13Line { get { return line[20].Kind; } set { line[20].Kind = value; } }
        public int DchY13LnBor { get { return line[20].Width; } set { line[20].Width = value; } }

        public int DchY14Bias { get { return line[21].Bias; } set { line[21].Bias = value; } }
        public int DchX14Shift { get { return line[21].Shift; } set { line[21].Shift = value; } }
        public float DchY14Amplitude { get { return line[21].Amplitude; } set { line[21].Amplitude = value; } }
        public float DchY14ScaleValue { get { return line[21].Scale; } set { line[21].Scale = value; } }
        public bool DchY14Show { get { return line[21].Show; } set { line[21].Show = value; } }
        public bool DCh14Enable { get { return line[21].Enable; } set { line[21].Enable = value; } }
        public int DchY14WaveType { get { return line[21].WaveType; } set { line[21].WaveType = value; } }
        public string DchY14UnitText { get { return line[21].UnitText; } set { line[21].UnitText = value; } }
        public string DchY14LnName { get { return line[21].LnName; } set { line[21].LnName = value; } }
        public string DchY14WaveName { get { return line[21].WaveName; } set { line[21].WaveName = value; } }
        public Color DchY14LnCl { get { return line[21].Color; } set { line[21].Color = value; } }
        public int DchY14Line { get { return line[21].Kind; } set { line[21].Kind = value; } }
        public int DchY14LnBor { get { return line[21].Width; } set { line[21].Width = value; } }

        public int DchY15Bias { get { return line[22].Bias; } set { line[22].Bias = value; } }
        public int DchX15Shift { get { return line[22].Shift; } set { line[22].Shift = value; } }
        public float DchY15Amplitude { get { return line[22].Amplitude; } set { line[22].Amplitude = value; } }
        public float DchY15ScaleValue { get { return line[22].Scale; } set { line[22].Scale = value; } }
        public bool DchY15Show { get { return line[22].Show; } set { line[22].Show = value; } }
        public bool DCh15Enable { get { return line[22].Enable; } set { line[22].Enable = value; } }
        public int DchY15WaveType { get { return line[22].WaveType; } set { line[22].WaveType = value; } }
        public string DchY15UnitText { get { return line[22].UnitText; } set { line[22].UnitText = value; } }
        public string DchY15LnName { get { return line[22].LnName; } set { line[22].LnName = value; } }
        public string DchY15WaveName { get { return line[22].WaveName; } set { line[22].WaveName = value; } }
        public Color DchY15LnCl { get { return line[22].Color; } set { line[22].Color = value; } }
        public int DchY15Line { get { return line[22].Kind; } set { line[22].Kind = value; } }
        public int DchY15LnBor { get { return line[22].Width; } set { line[22].Width = value; } }

        public int DchY16Bias { get { return line[23].Bias; } set { line[23].Bias = value; } }
        public int DchX16Shift { get { return line[23].Shift; } set { line[23].Shift = value; } }
        public float DchY16Amplitude { get { return line[23].Amplitude; } set { line[23].Amplitude = value; } }
        public float DchY16ScaleValue { get { return line[23].Scale; } set { line[23].Scale = value; } }
        public bool DchY16Show { get { return line[23].Show; } set { line[23].Show = value; } }
        public bool DCh16Enable { get { return line[23].Enable; } set { line[23].Enable = value; } }
        public int DchY16WaveType { get { return line[23].WaveType; } set { line[23].WaveType = value; } }
        public string DchY16UnitText { get { return line[23].UnitText; } set { line[23].UnitText = value; } }
        public string DchY16LnName { get { return line[23].LnName; } set { line[23].LnName = value; } }
        public string DchY16WaveName { get { return line[23].WaveName; } set { line[23].WaveName = value; } }
        public Color DchY16LnCl { get { return line[23].Color; } set { line[23].Color = value; } }
        public int DchY16Line { get { return line[23].Kind; } set { line[23].Kind = value; } }
        public int DchY16LnBor { get { return line[23].Width; } set { line[23].Width = value; } }
    }
}
